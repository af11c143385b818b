/*
 * Debug-only helpers that fill the app's view models with sample participants and add app bar menu
 * items to run that fill or switch the stored locale. Each menu item creates a new Demo and calls
 * Fill or SetLanguage on it. SetLanguage only writes or removes the locale in
 * IsolatedStorageSettings; LanguageHelperInit later reads it and applies it to the thread cultures
 * and the root frame. Calls to the Conditional("DEBUG") methods are left out of builds without the
 * DEBUG symbol.
 */
using CheckSplitter.Resources;
using Microsoft.Phone.Shell;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System;
using System.IO.IsolatedStorage;

namespace CheckSplitter.Core
{
	public class Demo
	{
		const string LocaleKey = "SetLocale";

		/// <summary>
		/// Maps a culture name to the sample participant names added for it by Fill.
		/// </summary>
		public Dictionary<string, List<string>> cultureNames;


		/// <summary>
		/// Clears all three person lists, then adds each name through the participants command. A
		/// current culture with no entry, such as de-DE, makes the dictionary indexer throw
		/// KeyNotFoundException.
		/// </summary>
		[Conditional("DEBUG")]
		public void Fill()
		{
			var currentCultureName = Thread.CurrentThread.CurrentCulture.ToString();
			App.ViewModel.ParticipantsListViewModel.Participants.Clear();
			App.ViewModel.CheckSplitterViewModel.Persons.Clear();
			App.ViewModel.SummaryViewModel.Persons.Clear();

			foreach (var pname in cultureNames[currentCultureName])
			{
				App.ViewModel.ParticipantsListViewModel.NewParticipantName = pname;
				App.ViewModel.ParticipantsListViewModel.AddParticipantCommand.Execute(null);
			}

			// Sets tax to 10 percent and tips to 15 percent after the participants exist.
			App.ViewModel.SummaryViewModel.SetTaxPercentCommand.Execute(10m);
			App.ViewModel.SummaryViewModel.SetTipsPercentCommand.Execute(15m);
		}

		/// <summary>
		/// Each entry's key is a check amount and its value lists indexes into Persons. Example:
		/// {12.50, [0, 2]} adds one portion to persons 0 and 2, then splits a line of "12.50".
		/// </summary>
		[Conditional("DEBUG")]
		protected void Split(IEnumerable<KeyValuePair<decimal, int[]>> args)
		{
			foreach (var line in args)
			{
				foreach (var participant in line.Value)
				{
					var cperson = App.ViewModel.CheckSplitterViewModel.Persons[participant];
					cperson.AddPortionsCommand.Execute("1");
				}
				App.ViewModel.CheckSplitterViewModel.CheckLine = line.Key.ToString();
				App.ViewModel.CheckSplitterViewModel.SplitCheckCommand.Execute(null);
			}
		}

		[Conditional("DEBUG")]
		public static void Attach(Microsoft.Phone.Shell.ApplicationBar bar)
		{
			bar.MenuItems.Add(DemoButton());
			bar.MenuItems.Add(LangButton("en-US"));
			bar.MenuItems.Add(LangButton("ru-RU"));
			bar.MenuItems.Add(LangButton("uk-UA"));
			// A null locale makes the item that clears the stored language.
			bar.MenuItems.Add(LangButton(null));
		}
		[Conditional("DEBUG")]
		internal static void LanguageHelperInit()
		{
				// Nothing changes when no locale has been stored; the stored value sets both
				// culture and UI culture.
				if (IsolatedStorageSettings.ApplicationSettings.Contains(LocaleKey))
				{
					var lang = ((string)IsolatedStorageSettings.ApplicationSettings[LocaleKey]);
					System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(lang);
					System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
					App.RootFrame.Language = XmlLanguage.GetLanguage(lang);
				}

		}

		private static ApplicationBarMenuItem LangButton(string locale)
		{
			var b = new ApplicationBarMenuItem(locale == null ? "Reset language" : "Set lang to :" + locale);
			b.Click += delegate
			                   	{
									new Demo().SetLanguage(locale);
			                   	};
			return b;

		}
		void SetLanguage(string locale)
		{
			// Null removes the stored key. Either way the running culture stays as it is until
			// LanguageHelperInit runs again.
			if (locale == null)
			{
				if (IsolatedStorageSettings.ApplicationSettings.Contains(LocaleKey))
				{
					IsolatedStorageSettings.ApplicationSettings.Remove(LocaleKey);
				}
				return;
			}
			IsolatedStorageSettings.ApplicationSettings[LocaleKey] = locale;

		}

		private static ApplicationBarIconButton DemoButton()
		{
			var b = new ApplicationBarIconButton(new Uri("/Assets/AppBar/questionmark.png", UriKind.Relative))
			        	{
			        		Text = "Demo"
			        	};
			b.Click += delegate { new Demo().Fill();};
			return b;
		}

		public Demo()
		{
			cultureNames = new Dictionary<string, List<string>>
			              	{
			              		
			              		{
			              			"en-US",
			              			new List<string>
			              				{
			              					"Freeman",
			              					"Natan Drake",
			              					"Master Chief",
											"Dovahkiin"
			              				}
			              			},
			              		{
			              			"uk-UA",
			              			new List<string>
			              				{
			              					"Кий",
			              					"Щек",
			              					"Хорив",
											"Либiдь"
			              				}
			              		},
			              		{
			              			"ru-RU",
			              			new List<string>
			              				{
			              					"Колобок",
			              					"Пятачек",
			              					"ВинниПух",
											"Змей Горынич"
			              				}
			              		},
			              	};
		}

	}
}
