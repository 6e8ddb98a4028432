// ConnectType is named both plainly (ViewModel, SearchDeviceLibrary) and through the alias wmUtility (ConnectionGuideViewModel).
global using MainInst.Common.WindowMessageUtility;
