/*
 * Saves and loads the whole participant list as PersonStoreModel records.
 */
using System.Collections.Generic;
using CheckSplitter.Core.Model;

namespace CheckSplitter.Core.Services.Interfaces
{
    public interface IParticipantsStorage
    {
        void Save(List<PersonStoreModel> participantsInput);
        List<PersonStoreModel> Load();
    }
}
