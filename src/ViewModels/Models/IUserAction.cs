/*
 * Actions take a MainViewModel through Apply or RoolBack, and clear participant history by Guid.
 */
using System;

namespace CheckSplitter.ViewModels.Models
{
    public interface IUserAction
    {
	    void Apply(MainViewModel model);
        void RoolBack(MainViewModel model);
        void CleanParticipantHistory(Guid id);
    }
}
