/*
 * Builds the two read-only text blocks for an about box: a fixed contact block and a version
 * block. The version block is built once in the constructor from the executing assembly's version
 * and the current date. Neither value changes after construction, so no change notifications are
 * raised.
 */
using System;

namespace DVR_Portal_2_0.ViewModels
{
    public class AboutViewModel : ViewModelBase
    {
        private readonly string _aboutBoxVersionInfo;
        /// <summary>
        /// The lines are joined with Environment.NewLine, and each doubled newline leaves a blank
        /// line between groups of lines.
        /// </summary>
        private readonly string _aboutBoxContactInfo = "For information concerning this " +
                                                       "product, please contact" + Environment.NewLine +
                                                       Environment.NewLine +
                                                       "Contoso Power Systems" + Environment.NewLine +
                                                       "123 Example Street" + Environment.NewLine +
                                                       "Springfield, ST 00000" + Environment.NewLine +
                                                       Environment.NewLine +
                                                       "Ph (555) 555-0100" + Environment.NewLine +
                                                       "https://www.contoso-power.example/index.jsp";

        public string AboutBoxContactInfo
        {
            get { return _aboutBoxContactInfo; }
        }

        public string AboutBoxVersionInfo
        {
            get { return _aboutBoxVersionInfo; }
        }

        public AboutViewModel()
        {
            var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // The date line is the date on which this view model was constructed, not a build
            // date, and it is formatted with the current culture's short date pattern.
            _aboutBoxVersionInfo = "©2016 - 2019 Contoso Power Systems" + Environment.NewLine +
                                  $"DVR Portal - {version.Major}.{version.Minor}.{version.Build}" + Environment.NewLine +
                                  DateTime.Now.Date.ToShortDateString();
        }
    }
}
