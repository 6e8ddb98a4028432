/*
 * Holds the images shown on the results screen as an observable collection and turns changes to
 * each item's IsChecked into a single SelectionStateChanged event. OnCollectionChanged subscribes
 * to PropertyChanged on each added item and unsubscribes removed ones. Item_PropertyChanged then
 * forwards IsChecked changes through NotifySelectionStateChanged. The constructor and SelectAll
 * share the _suppressNotification flag, so bulk work raises no event per item, and SelectAll
 * raises one event after its loop. Selections builds the ScanImageInfo list that is passed on,
 * either from the checked items here or from the collection in NavigationDataStore when that
 * collection is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// 処理結果画面用のデータソース
    /// 従来のResultsObjectとおおむね同名だが、大文字の未使用型が存在していた為変更
    /// </summary>
    public class ScanResultsObject : ObservableCollection<ScanImage>
    {
        /// <summary>
        /// While true, NotifySelectionStateChanged raises nothing; it is set only inside try blocks
        /// whose finally resets it, so an exception in a loop cannot leave events switched off.
        /// </summary>
        private bool _suppressNotification;

        /// <summary>
        /// Name of the only item property whose change is forwarded as SelectionStateChanged;
        /// Item_PropertyChanged compares it as an exact string.
        /// </summary>
        private readonly string _targetProperty = "IsChecked";

        /// <summary>
        /// 選択状態を配列で返す
        /// </summary>
        public List<ScannedData.ScanImageInfo> Selections
        {
            // Builds a new list on every read, so callers get a snapshot and changing that list
            // does not affect the items.
            get
            {
                // ScanImageCollectionが存在しない場合（ScanImagesから来た場合)
                //   ScanImageInfoに設定してくる値*のみ
                // ScanImageCollectionが存在する場合(ResultsからScanImagesに戻ってきた場合)
                //   ScanImageInfoの中でScanImageCollectionに含まれるScanImageと被るもの
                if ((NavigationDataStore.GetInstance().ScanImageCollection?.Count ?? 0) == 0)
                {
                    // Only checked items are taken, in collection order; blank and deleted pages
                    // are merged into one flag, and the duplex and last flags are always false on
                    // this path.
                    return new List<ScannedData.ScanImageInfo>(this
                        .Where(e => e.IsChecked)
                        .Select(e => new ScannedData.ScanImageInfo(e.ScanImagePath, 
                                                                   e.Angle,//レジュームしてきた画像もここで回転情報を設定していた
                                                                   e.IsBlankPage || e.IsDeletedPage,
                                                                   false,//レジュームしてきた画像は裏表表裏情報を失う為ここで常にfalse
                                                                   e.IsScannedWithBarcodeUtilitySupportedDevice,
                                                                   e.ScannedDeviceInfo,
                                                                   e.ColorDepth,
                                                                   false)));
                }
                else
                {
                    // Every image in the stored collection is returned, checked or not, in its
                    // stored order. For each one, the Angle of the first item here with an equal
                    // ScanImagePath is used, so rotations made on this screen carry over;
                    // otherwise the stored Angle is used. Example: stored paths A and B with only
                    // A here and rotated gives A with the new Angle and B with its stored one.
                    return new List<ScannedData.ScanImageInfo>(NavigationDataStore.GetInstance().ScanImageCollection.Select(si =>
                    new ScannedData.ScanImageInfo(si.ScanImagePath,
                                                  this.Where(siioc => siioc.ScanImagePath.Equals(si.ScanImagePath))
                                                      ?.FirstOrDefault()
                                                      ?.Angle 
                                                     ?? si.Angle,
                                                  si.IsBlankPage || si.IsDeletedPage,
                                                  si.IsScannedDuplex,
                                                  si.IsScannedWithBarcodeUtilitySupportedDevice,
                                                  si.ScannedDeviceInfo,
                                                  si.ColorDepth,
                                                  si.IsScanned1To2)));
                }
            }
        }

        /// <summary>
        /// 選択状態を配列の長さで返す
        /// </summary>
        public int SelectionsCount => this.Where(e => e.IsChecked).Count();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="collections">コレクションの項目列挙子</param>
        public ScanResultsObject(IEnumerable<ScanImage> collections = null)
        {
            // Set before adding so that items given at construction raise no
            // SelectionStateChanged; each Add still passes through OnCollectionChanged, which
            // subscribes to the item.
            this._suppressNotification = true;
            try
            {
                // A null argument yields an empty collection.
                if (collections != null)
                {
                    foreach (var image in collections)
                    {
                        this.Add(image);
                    }
                }
            }
            finally
            {
                this._suppressNotification = false;
            }
        }

        /// <summary>
        /// 選択状態変更イベント
        /// </summary>
        public event EventHandler SelectionStateChanged;

        /// <summary>
        /// 項目単位の選択状態を設定する
        /// </summary>
        /// <param name="image">ScanImage Object</param>
        /// <param name="selected">選択状態</param>
        public void SelectItem(ScanImage image, bool selected)
        {
            // 引数が含まれていない場合は例外
            if (!this.Contains(image))
            {
                // Contains uses the default equality of ScanImage; a non-member is rejected before
                // its IsChecked is touched.
                throw new ArgumentOutOfRangeException("Argument is not member of this class.");
            }

            // propertychangedがここでかかる
            image.IsChecked = selected;
        }

        /// <summary>
        /// 全項目選択状態を設定する
        /// </summary>
        /// <param name="selected">選択状態</param>
        public void SelectAll(bool selected)
        {
            // Suppression keeps the per-item IsChecked changes from firing one event each, so
            // listeners see a single event for the whole operation.
            this._suppressNotification = true;
            try
            {
                foreach (var image in this)
                {
                    image.IsChecked = selected;
                }
            }
            finally
            {
                this._suppressNotification = false;
                // Raised in finally after the flag is cleared, so listeners get one event even
                // when no item changed or the loop threw.
                this.NotifySelectionStateChanged();
            }
        }

        /// <summary>
        /// 親クラスのCollectionChanged
        /// 要素の初期化・削除時に発火し、新・旧の要素でforeachしている
        /// </summary>
        /// <param name="e">変更内容</param>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // 元々ある処理を呼び出す
            base.OnCollectionChanged(e);

            // NewItems is set for adds and replaces; the cast in the foreach requires every item
            // to implement INotifyPropertyChanged so it can be subscribed.
            if (e.NewItems != null)
            {
                foreach (INotifyPropertyChanged item in e.NewItems)
                {
                    // 新規プロパティの追加と、変更時のイベント設定を行う
                    item.PropertyChanged += this.Item_PropertyChanged;
                }
            }

            // OldItems covers removed and replaced items; unsubscribing stops a removed image from
            // raising this collection's event.
            if (e.OldItems != null)
            {
                foreach (INotifyPropertyChanged item in e.OldItems)
                {
                    // 旧プロパティのイベント設定を削除する
                    item.PropertyChanged -= this.Item_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// 変更対象プロパティが変更された場合に
        /// 変更通知イベントを発火する
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">変更内容</param>
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // 変更対象がtargetPropertyの場合通知する
            if (e.PropertyName == this._targetProperty)
            {
                NotifySelectionStateChanged();
            }
        }

        /// <summary>
        /// デリゲートが指定されていれば、
        /// デリゲートを介して変更通知する
        /// </summary>
        private void NotifySelectionStateChanged()
        {
            // サプレス中は通知不要
            if (!this._suppressNotification)
            {
                // Listeners receive this collection as sender and empty EventArgs, so they must
                // read Selections or SelectionsCount to learn the new state.
                this.SelectionStateChanged?.Invoke(this, new EventArgs());
            }
        }
    };
}
