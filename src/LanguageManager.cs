/*
 * Chooses the localized string dictionary for the current thread's culture and records whether
 * that culture writes decimals with a dot. SetLanguageDictionary maps the culture's two-letter
 * language code to a XAML resource file and merges it into the application resources. For
 * Portuguese and Chinese it also checks the full culture name, and any unlisted language falls
 * back to the neutral file. SetLanguageRegion formats a fixed number to detect the decimal
 * separator and stores the answer in the static IsDotRegion flag that other code can read. Both
 * methods write progress through LogManager, and App calls them during startup before creating any
 * window.
 */
using System;
using System.Windows;

namespace ScreenPad_Office
{
    internal class LanguageManager
    {
        /// <summary>
        /// Starts true, so code reading it before SetLanguageRegion runs assumes a dot separator.
        /// </summary>
        public static bool IsDotRegion = true;

        public static void SetLanguageRegion()
        {
            // Formatting 0.1 with the current culture gives "0.1" for en-US but "0,1" for de-DE;
            // any result other than exactly "0.1" is treated as a comma region.
            string tostring = (0.1).ToString(System.Globalization.CultureInfo.CurrentCulture);
            if (tostring == "0.1")
            {
                IsDotRegion = true;
                Console.WriteLine("IsDotRegion" + System.Globalization.CultureInfo.CurrentCulture);
                LogManager.Log("IsDotRegion: " + System.Globalization.CultureInfo.CurrentCulture);
            }
            else
            {
                IsDotRegion = false;
                Console.WriteLine("IsCommaRegion" + System.Globalization.CultureInfo.CurrentCulture);
                LogManager.Log("IsCommaRegion: " + System.Globalization.CultureInfo.CurrentCulture);
            }
            // Console output only reaches a window when one is attached; the log lines above carry
            // the same result.
            Console.WriteLine(tostring);
        }

        public static void SetLanguageDictionary(System.Windows.Application app)
        {
            LogManager.Log("SetLanguageDictionary start");
            // A new dictionary is made on each call and added, not swapped in, so calling this
            // twice leaves two merged dictionaries, and for duplicate keys the one added last
            // wins.
            ResourceDictionary ResourceDictionary = new ResourceDictionary();
            // The formatting culture (CurrentCulture) selects the language here, not
            // CurrentUICulture.
            var cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            LogManager.Log("cultureInfo: " + cultureInfo.ToString());
            LogManager.Log("cultureInfo.TwoLetterISOLanguageName: " + cultureInfo.TwoLetterISOLanguageName.ToString());
            // The code is matched on language only, so en-US and en-GB both reach the "en" case.
            switch (cultureInfo.TwoLetterISOLanguageName.ToString())
            {
                case "ar":
                    // Assigning Source loads the dictionary at that moment; the relative path must
                    // match a XAML resource built into the application.
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.ar.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: ar");
                    break;
                case "cs":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.cs.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: cs");
                    break;
                case "nl":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.nl.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: nl");
                    break;
                case "en":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.en.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: en");
                    break;
                case "fr":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.fr.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: fr");
                    break;
                case "de":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.de.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: de");
                    break;
                case "hu":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.hu.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: hu");
                    break;
                case "it":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.it.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: it");
                    break;
                case "ja":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.ja.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: ja");
                    break;
                case "pl":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.pl.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: pl");
                    break;
                case "tr":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.tr.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: tr");
                    break;
                case "pt":
                    // Only the exact name "pt-BR" gets the Brazilian file; pt-PT and any other
                    // Portuguese culture get the generic "pt" file.
                    if (System.Threading.Thread.CurrentThread.CurrentCulture.ToString() == "pt-BR")
                    {
                        ResourceDictionary.Source = new Uri("Resources\\StringResources.pt-BR.xaml", UriKind.Relative);
                        LogManager.Log("SetLanguageDictionary: pt-BR");
                    }
                    else
                    {
                        ResourceDictionary.Source = new Uri("Resources\\StringResources.pt.xaml", UriKind.Relative);
                        LogManager.Log("SetLanguageDictionary: pt");
                    }
                    break;
                case "ru":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.ru.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: ru");
                    break;
                case "es":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.es.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: es");
                    break;
                case "th":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.th.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: th");
                    break;
                case "id":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.id.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: id");
                    break;
                case "vi":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.vi.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: vi");
                    break;
                case "zh":
                    // zh-CN and zh-SG get the simplified file; every other Chinese culture name,
                    // for example zh-HK or zh-MO, falls through to the zh-TW file.
                    if (cultureInfo.ToString() == "zh-CN" || cultureInfo.ToString() == "zh-SG")
                    {
                        ResourceDictionary.Source = new Uri("Resources\\StringResources.zh-CN.xaml", UriKind.Relative);
                        LogManager.Log("SetLanguageDictionary: zh-CN");
                    }
                    else
                    {
                        ResourceDictionary.Source = new Uri("Resources\\StringResources.zh-TW.xaml", UriKind.Relative);
                        LogManager.Log("SetLanguageDictionary: zh-TW");
                    }
                    break;
                case "he":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.he.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: he");
                    break;
                case "ko":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.ko.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: ko");
                    break;
                case "ro":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.ro.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: ro");
                    break;
                case "sv":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.sv.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: sv");
                    break;
                // "uk" is the ISO code for Ukrainian, not an English region; en-GB is handled by
                // the "en" case.
                case "uk":
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.uk.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary: uk");
                    break;
                // Languages without their own file, such as Finnish ("fi"), use the neutral
                // StringResources.xaml.
                default:
                    ResourceDictionary.Source = new Uri("Resources\\StringResources.xaml", UriKind.Relative);
                    LogManager.Log("SetLanguageDictionary default");
                    break;

            }
            // Merging into the application's resources makes the strings visible to resource
            // lookups from every window created afterwards.
            app.Resources.MergedDictionaries.Add(ResourceDictionary);
            LogManager.Log("SetLanguageDictionary end");
        }
    }
}
