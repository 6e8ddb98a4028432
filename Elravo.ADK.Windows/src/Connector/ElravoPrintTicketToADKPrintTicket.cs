/*
 * Converts an Elravo PrintTicket into a new kit PrintTicket each time GetPrintTicket is called.
 * Enum-like fields pass through element converters. The nested paper, resolution and scale objects
 * are assembled first and then attached to the ticket. Custom sizes and custom scaling are copied
 * only when the converted type is Custom.
 */
using ElravoDescriptorElement = Elravo.Common.Descriptor.Element;
using Norvirex.AppDevKit.Print;
using NorvirexAdkPrint = Norvirex.AppDevKit.Print;
using NorvirexAdkCommon = Norvirex.AppDevKit.Common;

using Elravo.ADK.Connector;

namespace Elravo.ADK.Windows.Connector
{
	/// <summary>
	/// RODEMのプリントチケットをADKのプリントチケットに変換する
	/// </summary>
	public class ElravoPrintTicketToADKPrintTicket
	{
		/// <summary>
		/// This is the source ticket. It is not checked for null, so a null value fails on the
		/// first read in GetPrintTicket.
		/// </summary>
		private ElravoDescriptorElement.PrintTicket _elravoTicket;

		/// <summary>
		/// プリントチケットを指定して初期化します。
		/// </summary>
		/// <param name="ticket">プリントチケット</param>
		public ElravoPrintTicketToADKPrintTicket( ElravoDescriptorElement.PrintTicket ticket )
		{
			this._elravoTicket = ticket;
		}

		/// <summary>
		/// ADKのプリントチケットへ変換する。
		/// </summary>
		/// <returns>ADKのプリントチケット</returns>
		public NorvirexAdkPrint.PrintTicket GetPrintTicket()
		{
			var ticket = new NorvirexAdkPrint.PrintTicket();

			// 用紙サイズ
			var paper = new NorvirexAdkPrint.PrintPaper();
			paper.SizeType = MediaSizeElementConverter.Convert( this._elravoTicket.MediaSize );
			// The custom dimensions are read only when the converted size is Custom. For any
			// standard size, CustomSize stays unset and CustomMediaSize is ignored.
			if( paper.SizeType == NorvirexAdkCommon.MediaSize.Custom ) {
				paper.CustomSize = new NorvirexAdkCommon.RectSize();
				paper.CustomSize.Width = this._elravoTicket.CustomMediaSize.Width;
				paper.CustomSize.Height = this._elravoTicket.CustomMediaSize.Height;
				paper.CustomSize.Unit = UnitElementConverter.Convert( this._elravoTicket.CustomMediaSize.Unit );
			}

			paper.Borderless = this._elravoTicket.BorderLess;

			// 印刷解像度
			var resolution = new NorvirexAdkCommon.Resolution();
			// The resolution is always copied from InputResolution, with no null check.
			resolution.XDpi = this._elravoTicket.InputResolution.Xdpi;
			resolution.YDpi = this._elravoTicket.InputResolution.Ydpi;

			// 拡大縮小
			var scale = new NorvirexAdkPrint.PrintPageScale();
			scale.ScalingType = ScalingElementConverter.Convert( this._elravoTicket.Scaling.Scaling );
			// Custom scale factors and alignment are copied only for Custom scaling; other scaling
			// types leave CustomScaling unset.
			if( scale.ScalingType == NorvirexAdkPrint.PrintScalingType.Custom ) {
				var customScale = new PrintCustomScaling();
				customScale.XScaling = this._elravoTicket.Scaling.HolizontalScalingForCustomScaling;
				customScale.YScaling = this._elravoTicket.Scaling.VerticalScalingForCustomScaling;
				customScale.HAlign = HorizontalAlignmentElementConverter.Convert( this._elravoTicket.Scaling.HorizontalAlignForCustomScaling );
				customScale.VAlign = VerticalAlignmentElementConverter.Convert( this._elravoTicket.Scaling.VerticalAlignForCustomScaling );
				scale.CustomScaling = customScale;
			}

			ticket.PagePaper = paper;
			ticket.MediaType = MediaTypeElementConverter.Convert( this._elravoTicket.MediaType );
			ticket.PageOrientation = PrintPageOrientationElementConverter.Convert( this._elravoTicket.Orientation );
			ticket.Tray = PrintInputTrayElementConverter.Convert( this._elravoTicket.InputTray );
			ticket.Color = PrintColorElementConverter.Convert( this._elravoTicket.Color );
			ticket.PageInputResolution = resolution;
			ticket.PageOutputQuality = PrintQualityTypeElementConverter.Convert( this._elravoTicket.Quality );
			ticket.PageScale = scale;
			ticket.Layout = LayoutTypeElementConverter.Convert( this._elravoTicket.LayoutType );
			ticket.LayoutDirection = LayoutDirectionElementConverter.Convert( this._elravoTicket.LayoutDirection );
			ticket.CopyPrint = this._elravoTicket.CopyPrint;
			ticket.LabelSlowDryingPrint = this._elravoTicket.LabelSlowDryingPrint;

			return ticket;
		}
	}
}
