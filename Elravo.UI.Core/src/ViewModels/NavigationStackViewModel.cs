/*
 * Builds a breadcrumb list of pages for display and turns clicks on it into page moves through the
 * navigation service. Each constructor fills the observable collection and marks its final entry
 * as the last item, and display names come from the display-name service. A click on any entry
 * except the final one moves to that page. The return-to-top command first asks an optional
 * delegate whether leaving is allowed.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System.Collections.ObjectModel;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using System.Linq;

namespace Elravo.UI.Core.ViewModels
{
    public class NavigationStackViewModel : MvxViewModel
    {
        private readonly INavigationService navigationService;
        private readonly IDisplayNameService displayNameService;

        /// <summary>
        /// pageList must hold at least one page: with none, the index Count - 1 is -1 and the
        /// last-item assignment throws.
        /// </summary>
        public NavigationStackViewModel(List<Pages> pageList, INavigationService navigationService)
        {
            this.navigationService = navigationService;
            this.displayNameService = Mvx.Resolve<IDisplayNameService>();
            NavigationInfoCollection = new ObservableCollection<NavigationInfo>();
            foreach (var page in pageList)
            {
                NavigationInfoCollection.Add(GetNavigationInfo(page));
            }
            NavigationInfoCollection[NavigationInfoCollection.Count - 1].IsLastItem = true;
        }

        public NavigationStackViewModel(List<NavigationInfo> navigationInfoList, INavigationService navigationService)
        {
            this.navigationService = navigationService;
            this.displayNameService = Mvx.Resolve<IDisplayNameService>();
            // The collection copies the list but shares its NavigationInfo objects, so marking the
            // last one as the last item also changes the caller's object.
            NavigationInfoCollection = new ObservableCollection<NavigationInfo>(navigationInfoList);
            NavigationInfoCollection.Last().IsLastItem = true;
        }

        public NavigationInfo GetNavigationInfo(Pages page)
        {
            return new NavigationInfo
            {
                Page = page,
                PageName = displayNameService.Get(page),
                IsLastItem = false
            };
        }

        public ObservableCollection<NavigationInfo> NavigationInfoCollection { get; }
        private ElravoMvxCommand<Pages> navigationStackClickCommand;

        public ElravoMvxCommand<Pages> NavigationStackClickCommand => navigationStackClickCommand
            ?? (navigationStackClickCommand = new ElravoMvxCommand<Pages>(async page =>
             {
                 await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                 MoveTo(page);
             },
             page => CanNavigationStackClick(page)
            ));

        private ElravoMvxCommand returnToTopViewCommand;

        public ElravoMvxCommand ReturnToTopViewCommand => returnToTopViewCommand ?? (
            returnToTopViewCommand = new ElravoMvxCommand(async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                ReturnToTopView();
            }));

        private void ReturnToTopView()
        {
            // When the delegate is unset, the move goes ahead; when it is set and returns false,
            // the view stays where it is.
            if (CanLeaveAdminTableDelegate != null && !CanLeaveAdminTableDelegate.Invoke()) return;
            MoveTo(Pages.Top);
        }

        private void MoveTo(Pages page)
        {
            navigationService.MoveTo(page);
        }

        /// <summary>
        /// Example: for the stack Top then Settings, Settings yields false and Top yields true, so
        /// the page currently shown cannot be clicked.
        /// </summary>
        private bool CanNavigationStackClick(Pages page)
        {
            return NavigationInfoCollection.Last().Page != page;
        }

        public Func<bool> CanLeaveAdminTableDelegate { get; set; }
    }
}
