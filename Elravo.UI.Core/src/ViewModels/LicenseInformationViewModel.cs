/*
 * Builds the license list for a dialog by reading the files in a license directory and grouping
 * them by the product name taken from each file name. The constructor enumerates the directory
 * once through the file visit service, and a directory error gives an empty list. Files whose
 * names contain the license or notice suffix after at least one character are kept, and the text
 * before the suffix is the group key. The close command writes a trace log entry and then
 * dismisses the dialog through the injected service.
 */
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    public class LicenseInformationViewModel : MvxViewModel
    {
        /// <summary>
        /// Matched case-insensitively anywhere in the file name, not only at its end.
        /// </summary>
        private static readonly string LICENSE_SUFFIX = ".LICENSE";
        private static readonly string NOTICE_SUFFIX = ".NOTICE";

        private IInformationDialogService informationDialogService;

        private ElravoMvxCommand closeWindowCommand;

        public LicenseInformationViewModel(
            IInformationDialogService informationDialogService,
            IDirectory licenseDirectory)
        {
            this.informationDialogService = informationDialogService;

            var licenseCollection = this.GetLicenses(licenseDirectory);

            this.LicenseCollection = new ObservableCollection<LicenseDisplayObject>(licenseCollection);
        }

        /// <summary>
        /// Gets close window command.
        /// </summary>
        public ElravoMvxCommand CloseWindowCommand
        {
            get => this.closeWindowCommand ?? (this.closeWindowCommand = new ElravoMvxCommand(async () =>
            {
                // Awaited, so the dialog is dismissed only after the trace entry has been written.
                await LogOutput.GetInstance().WriteAsync(
                    LogOutput.Event.TraceCommand, "TraceCommand", 1, null, null);
                this.CloseWindow();
            }));
        }

        /// <summary>
        /// Close window.
        /// </summary>
        private void CloseWindow()
        {
            this.informationDialogService.Dismiss();
        }

        /// <summary>
        /// Gets license information collection.
        /// </summary>
        public ObservableCollection<LicenseDisplayObject> LicenseCollection { get; private set; }

        /// <summary>
        /// Get license information.
        /// </summary>
        /// <param name="dir">License directory.</param>
        private IEnumerable<LicenseDisplayObject> GetLicenses(IDirectory dir)
        {
            // Uses the default case-sensitive key comparer, so "foo.LICENSE" and "Foo.NOTICE"
            // produce two separate entries.
            var dict = new Dictionary<string, List<IFile>>();
            foreach (IFile file in this.EnumerateFiles(dir))
            {
                // Files without a usable product name are skipped entirely.
                string productName = this.GetProductName(file);
                if (!string.IsNullOrEmpty(productName))
                {
                    if (dict.ContainsKey(productName))
                    {
                        dict[productName].Add(file);
                    }
                    else
                    {
                        dict[productName] = new List<IFile> { file };
                    }
                }
            }

            // Keys are sorted with the default string comparer. The index passed to each entry is
            // its position in that sorted order, starting at 0.
            return dict.Keys.OrderBy(e => e).Select((e, index) => new LicenseDisplayObject(e, dict[e], index));
        }

        /// <summary>
        /// Get product name.
        /// </summary>
        /// <param name="file">File information.</param>
        /// <returns>Product name.</returns>
        private string GetProductName(IFile file)
        {
            string fileName = file.Name;

            // The license suffix is checked first. For example, "Lib.LICENSE.txt" gives "Lib", and
            // "Lib.NOTICE" also gives "Lib", so both files fall into one group.
            int suffixPosition = fileName.IndexOf(LICENSE_SUFFIX, System.StringComparison.OrdinalIgnoreCase);
            // A position of 0 is rejected, so a name that begins with the suffix has no product
            // name.
            if (suffixPosition > 0)
            {
                return fileName.Substring(0, suffixPosition);
            }

            suffixPosition = fileName.IndexOf(NOTICE_SUFFIX, System.StringComparison.OrdinalIgnoreCase);
            if (suffixPosition > 0)
            {
                return fileName.Substring(0, suffixPosition);
            }

            // Null marks a file to ignore; GetLicenses tests for null or empty.
            return null;
        }

        /// <summary>
        /// Enumerate files.
        /// </summary>
        /// <param name="dir">Target directory information.</param>
        private IEnumerable<IFile> EnumerateFiles(IDirectory dir)
        {
            var result = Mvx.Resolve<IFileVisitService>().EnumerateFiles(dir);
            // Any file system error is turned into an empty list, so the dialog shows no licenses
            // rather than failing.
            if (result.Error != FileSystemError.None)
            {
                return new List<IFile>();
            }
            else
            {
                return result.Value;
            }
        }
    }
}
