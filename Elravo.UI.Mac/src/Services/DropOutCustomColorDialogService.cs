/*
 * Shows the shared macOS color panel preset to a drop-out color and reports the result to a
 * listener. One static accessory view controller supplies the OK and Cancel actions. OK reads the
 * panel color in sRGB together with the accessory's keep-dark and level values, and Cancel returns
 * a copy of the original color. The title-bar close button is disabled, so the panel is dismissed
 * only through these actions. The content size is worked out on the first call and reused after
 * that.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Mac.Services
{
    public class DropOutCustomColorDialogService : ElravoDialogServiceBase, IDropOutCustomColorDialogService
    {
        /// <summary>
        /// Fixed panel height, while the width comes from the accessory view's frame.
        /// </summary>
        const int ColorPanelHeight = 480;

        /// <summary>
        /// カスタムビュー用のviewcontrollerを作成
        /// </summary>
        private static readonly DropColorSelectAccessoryViewController okCancelViewController = 
            ViewUtil.CreateViewController<DropColorSelectAccessoryViewModel, DropColorSelectAccessoryViewController>();

        /// <summary>
        /// カラーダイアログのウィンドウサイズ
        /// </summary>
        private static CGSize? contentViewSize;

        public void ShowDialog(DropOutCustomColor color, IDropOutCustomColorDialogServiceListener listener)
        {
            NSColorPanel colorPanel = NSColorPanel.SharedColorPanel;
            // Scales 0–255 components to 0–1, so red 255 becomes 1.0 and red 51 becomes 0.2, with
            // full opacity.
            colorPanel.Color = NSColor.FromSrgb(color.Red / 255.0f, color.Green / 255.0f, color.Blue / 255.0f, 1.0f);
            //ダイアログ作成
            okCancelViewController.ViewModel = new DropColorSelectAccessoryViewModel(
                //選択完了ボタン
                () =>
                {
                    colorPanel.Close();
                    // The user may pick in another color space. Converting to sRGB before reading
                    // components keeps them in the same space used when the panel was preset.
                    NSColor selectColor = colorPanel.Color.UsingColorSpace(NSColorSpace.SRGBColorSpace);
                    listener.ColorSelected(CreateDoropOutCustomColor(selectColor, okCancelViewController.ViewModel.KeepDarkColor, okCancelViewController.ViewModel.Level));
                },
                //選択キャンセルボタン
                () =>
                {
                    colorPanel.Close();
                    // Cancel hands back a new instance with the original values rather than the
                    // incoming object.
                    listener.ColorSelected(Copy(color));
                })
            {
                Level = color.Level,
                KeepDarkColor = color.KeepDarkColor,
                CanEdit = false,
            };

            DropColorSelectAccessoryView view = okCancelViewController.View;
            // The first view frame fixes the size, and later calls reuse it on the same shared
            // panel.
            if(!contentViewSize.HasValue)
            {
                contentViewSize = new CGSize(view.Frame.Width, ColorPanelHeight);
            }
            colorPanel.SetContentSize(contentViewSize.Value);

            colorPanel.AccessoryView = view;
            //タイトルバー上の閉じるボタン押下時の処理をcancelボタンの処理に丸投げする。
            colorPanel.StandardWindowButton(NSWindowButton.CloseButton).Enabled = false;

            //ツールバーを有効化する。
            SetColorPanelToolBarItemEnable(colorPanel);

            Show(colorPanel, false);
        }

        private void SetColorPanelToolBarItemEnable(NSColorPanel colorPanel)
        {
            //カラーパネルのツールバーボタンを有効にする
            //macOS10.16以上であるか判定して適用する
            NSOperatingSystemVersion osVersion = NSProcessInfo.ProcessInfo.OperatingSystemVersion;
            if (osVersion.Major == 10 && osVersion.Minor >= 16 || osVersion.Major >= 11)
            {
                // Enabled only on macOS 10.16 or later, which is the same version test used by
                // DropColorSelectSettingService.
                foreach (NSToolbarItem item in colorPanel.Toolbar.Items)
                {
                    item.Enabled = true;
                }
            }
        }

        /// <summary>
        /// NSColorからDropOutCustomColorを作成
        /// </summary>
        private static DropOutCustomColor CreateDoropOutCustomColor(NSColor color, bool keepDarkColor, int level)
        {
            // Truncates rather than rounds, so a component of 0.999 gives 254.745 and becomes 254.
            DropOutCustomColor c = DropOutCustomColor.CreateBuilder()
                .SetRed((int)(color.RedComponent * 255))
                .SetGreen((int)(color.GreenComponent * 255))
                .SetBlue((int)(color.BlueComponent * 255))
                .SetKeepDarkColor(keepDarkColor)
                .SetLevel(level).Build();
            return c;
        }

        /// <summary>
        /// DropOutCustomColorをコピー
        /// </summary>
        private static DropOutCustomColor Copy(DropOutCustomColor src)
        {
            DropOutCustomColor dst = DropOutCustomColor.CreateBuilder()
                .SetRed(src.Red)
                .SetGreen(src.Green)
                .SetBlue(src.Blue)
                .SetKeepDarkColor(src.KeepDarkColor)
                .SetLevel(src.Level).Build();
            return dst;
        }
    }
}
