namespace CheckSplitter.Resources {
    using System;
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CheckSplitter.Resources.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Designer.
        /// </summary>
        public static string About_Designer {
            get {
                return ResourceManager.GetString("About_Designer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Send Feedback.
        /// </summary>
        public static string About_Feedback {
            get {
                return ResourceManager.GetString("About_Feedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Feedback Title.
        /// </summary>
        public static string About_FeedbackTitle {
            get {
                return ResourceManager.GetString("About_FeedbackTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Rate and Review in Windows Phone Store.
        /// </summary>
        public static string About_ReviewLink {
            get {
                return ResourceManager.GetString("About_ReviewLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Share app.
        /// </summary>
        public static string About_ShareLink {
            get {
                return ResourceManager.GetString("About_ShareLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Free and easy split checks on Windows Phone. Download {0}.
        /// </summary>
        public static string About_ShareText {
            get {
                return ResourceManager.GetString("About_ShareText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Version.
        /// </summary>
        public static string About_Version {
            get {
                return ResourceManager.GetString("About_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Version {0}: {1}.
        /// </summary>
        public static string About_Version_History {
            get {
                return ResourceManager.GetString("About_Version_History", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to What&apos;s new in this version.
        /// </summary>
        public static string About_WhatsNew_Header {
            get {
                return ResourceManager.GetString("About_WhatsNew_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to SETTINGS.
        /// </summary>
        public static string AboutButtonText {
            get {
                return ResourceManager.GetString("AboutButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to about.
        /// </summary>
        public static string AboutPageTitle {
            get {
                return ResourceManager.GetString("AboutPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Add participant.
        /// </summary>
        public static string AddParticipant {
            get {
                return ResourceManager.GetString("AddParticipant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Check Splitter.
        /// </summary>
        public static string ApplicationTitle {
            get {
                return ResourceManager.GetString("ApplicationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Cancel.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Change name.
        /// </summary>
        public static string ChangeName {
            get {
                return ResourceManager.GetString("ChangeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to splitter.
        /// </summary>
        public static string CheckPivotHeader {
            get {
                return ResourceManager.GetString("CheckPivotHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Select portion only once for participant.
        /// </summary>
        public static string CheckSplitIntro {
            get {
                return ResourceManager.GetString("CheckSplitIntro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Edit participant name.
        /// </summary>
        public static string EditParticipantName {
            get {
                return ResourceManager.GetString("EditParticipantName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Enter amount here and click [Apply] button for selected participants.
        /// </summary>
        public static string EnterCheckLineAmount {
            get {
                return ResourceManager.GetString("EnterCheckLineAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Enter name.
        /// </summary>
        public static string EnterName {
            get {
                return ResourceManager.GetString("EnterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to CheckSpliter Feedback!.
        /// </summary>
        public static string Feedback_Subject {
            get {
                return ResourceManager.GetString("Feedback_Subject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to help.
        /// </summary>
        public static string HelpAppBarButton {
            get {
                return ResourceManager.GetString("HelpAppBarButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to legal.
        /// </summary>
        public static string LegalPivotHeader {
            get {
                return ResourceManager.GetString("LegalPivotHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to OK.
        /// </summary>
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to participants.
        /// </summary>
        public static string ParticipantsPageTitle {
            get {
                return ResourceManager.GetString("ParticipantsPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to {0} is {1}.
        /// </summary>
        public static string PortionsFormat {
            get {
                return ResourceManager.GetString("PortionsFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Added support calculations with tax and tips. Last, but not least, added system accent colors support.
        /// </summary>
        public static string ReleaseNotes_1_2 {
            get {
                return ResourceManager.GetString("ReleaseNotes_1_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Remove.
        /// </summary>
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Reset all changes or just portions count?.
        /// </summary>
        public static string ResetAllOrJustPortions {
            get {
                return ResourceManager.GetString("ResetAllOrJustPortions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Reset.
        /// </summary>
        public static string ResetButton {
            get {
                return ResourceManager.GetString("ResetButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Everything.
        /// </summary>
        public static string ResetEverything {
            get {
                return ResourceManager.GetString("ResetEverything", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Portions only.
        /// </summary>
        public static string ResetPortions {
            get {
                return ResourceManager.GetString("ResetPortions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to LeftToRight.
        /// </summary>
        public static string ResourceFlowDirection {
            get {
                return ResourceManager.GetString("ResourceFlowDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to en-US.
        /// </summary>
        public static string ResourceLanguage {
            get {
                return ResourceManager.GetString("ResourceLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Save.
        /// </summary>
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Select participants or add them, if you don&apos;t have them yet..
        /// </summary>
        public static string SelectParticipantsOrAdd {
            get {
                return ResourceManager.GetString("SelectParticipantsOrAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Enter text.
        /// </summary>
        public static string SetCustomTipValueCaption {
            get {
                return ResourceManager.GetString("SetCustomTipValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Enter exactly entered tip value.
        /// </summary>
        public static string SetCutomTipValueMessage {
            get {
                return ResourceManager.GetString("SetCutomTipValueMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Enter tax.
        /// </summary>
        public static string SetTaxCaption {
            get {
                return ResourceManager.GetString("SetTaxCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Tax value will not be counted in tip computations.
        /// </summary>
        public static string SetTaxMessage {
            get {
                return ResourceManager.GetString("SetTaxMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to set tips.
        /// </summary>
        public static string SetTipsButton {
            get {
                return ResourceManager.GetString("SetTipsButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to apply.
        /// </summary>
        public static string SplitButton {
            get {
                return ResourceManager.GetString("SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to summary.
        /// </summary>
        public static string SummaryPivotHeader {
            get {
                return ResourceManager.GetString("SummaryPivotHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Added sum.
        /// </summary>
        public static string SummarySubTotal {
            get {
                return ResourceManager.GetString("SummarySubTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Added tip.
        /// </summary>
        public static string SummaryTip {
            get {
                return ResourceManager.GetString("SummaryTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Added total.
        /// </summary>
        public static string SummaryTotal {
            get {
                return ResourceManager.GetString("SummaryTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Tax.
        /// </summary>
        public static string Tax {
            get {
                return ResourceManager.GetString("Tax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Tips.
        /// </summary>
        public static string TipsAmount {
            get {
                return ResourceManager.GetString("TipsAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to To pay.
        /// </summary>
        public static string ToPayTotal {
            get {
                return ResourceManager.GetString("ToPayTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Without tips.
        /// </summary>
        public static string ToPayWithoutTips {
            get {
                return ResourceManager.GetString("ToPayWithoutTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Undo.
        /// </summary>
        public static string Undo {
            get {
                return ResourceManager.GetString("Undo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to What to reset?.
        /// </summary>
        public static string WhatToReset {
            get {
                return ResourceManager.GetString("WhatToReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Searches for a localized string similar to Without tips.
        /// </summary>
        public static string WithoutTipAmount {
            get {
                return ResourceManager.GetString("WithoutTipAmount", resourceCulture);
            }
        }
    }
}
