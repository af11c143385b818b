/*
 * Keeps the tip and tax percentages in the application's IsolatedStorageSettings under fixed keys.
 * Getters convert the stored value with Convert.ToDecimal and return 0 when the key is absent.
 * Setters store the decimal as given.
 */
using System;
using System.IO.IsolatedStorage;
using CheckSplitter.Core.Services.Interfaces;

namespace CheckSplitter.Core.Services.Impl
{
	public class Settings : ISettings
	{
		const string TipsKey = "TipsPercentValue";
		const string TaxKey = "TaxPercentValue";


		private IsolatedStorageSettings _settings;

		/// <summary>
		/// proxy access to IsolatedStorageSettings
		/// </summary>
		public IsolatedStorageSettings settings
		{
			// Fetches ApplicationSettings on first access and reuses it afterwards.
			get { return _settings ?? (_settings = IsolatedStorageSettings.ApplicationSettings); }
		}

		public decimal TipsPercentValue
		{
			get
			{
				if (settings.Contains(TipsKey))
					return Convert.ToDecimal(settings[TipsKey]);
				else
					return 0;
			}
			set { settings[TipsKey] = value; }
		}

		public decimal TaxPercentValue
		{
			get
			{
				if (settings.Contains(TaxKey))
					return Convert.ToDecimal(settings[TaxKey]);
				else
					return 0;
			}
			set { settings[TaxKey] = value; }
		}

	}
}
