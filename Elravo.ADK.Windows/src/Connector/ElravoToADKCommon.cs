/*
 * Static helpers that convert Elravo descriptor values into kit values. A null list input becomes
 * an empty list and a null single value becomes null, so the list helpers never return null.
 */
using System.Collections.Generic;
using ElravoDescriptorElement = Elravo.Common.Descriptor.Element;
using Norvirex.AppDevKit.Common;

using Elravo.ADK.Connector;

namespace Elravo.ADK.Windows.Connector
{
	/// <summary>
	/// The class holds no state; all members are static and can be called in any order.
	/// </summary>
	public class ElravoToADKCommon
	{
		/// <summary>
		/// Rodem形式のDocumentSizeリストをADK形式のDocumentSizeリストに変換する
		/// </summary>
		/// <param name="docs">Rodem形式のDocumentSizeリスト</param>
		/// <returns>ADK形式のDocumentSizeリスト</returns>
		public static List<DocumentSize> GetDocumentSizes( IEnumerable<ElravoDescriptorElement.DocumentSize> docs ) {
			var sizes = new List<DocumentSize>();

			// Null input gives an empty list. Each entry is converted in order with no filtering,
			// so duplicates are kept.
			if( docs != null ) {
				foreach( var doc in docs ) {
					sizes.Add( DocumentSizeElementConverter.Convert( doc ) );
				}
			}

			return sizes;
		}

		/// <summary>
		/// Rodem形式のRectSizeをADK形式のRectSizeに変換する
		/// </summary>
		/// <param name="rect">Rodem形式のRectSize</param>
		/// <returns>ADK形式のRectSize</returns>
		public static RectSize GetRectSize( ElravoDescriptorElement.RectSize rect ) {
			if( rect == null ) {
				return null;
			}

			// Only unit, width and height are copied. The Elravo rectangle's offsets have no
			// counterpart here and are dropped.
			return new RectSize() { Unit = UnitElementConverter.Convert( rect.Unit ), Width = rect.Width, Height = rect.Height };
		}

		/// <summary>
		/// Rodem形式のResolutionをADK形式のResolutionに変換する
		/// </summary>
		/// <param name="res">Rodem形式のResolution</param>
		/// <returns>ADK形式のResolution</returns>
		public static Resolution GetResolution( ElravoDescriptorElement.Resolution res ) {
			if( res == null ) {
				return null;
			}

			return new Resolution() { XDpi = res.Xdpi, YDpi = res.Ydpi };
		}

		/// <summary>
		/// Rodem形式のResolutionリストをADK形式のResolutionリストに変換する
		/// </summary>
		/// <param name="resolutions">Rodem形式のResolutionリスト</param>
		/// <returns>ADK形式のResolutionリスト</returns>
		public static List<Resolution> GetResolutions( IEnumerable<ElravoDescriptorElement.Resolution> resolutions) {
			var array = new List<Resolution>();

			if( resolutions != null ) {
				foreach( var doc in resolutions ) {
					// Each entry's dpi values are copied straight into a new kit Resolution,
					// keeping the input order.
					array.Add( new Resolution() { XDpi = doc.Xdpi, YDpi = doc.Ydpi } );
				}
			}

			return array;
		}
		
		/// <summary>
		/// Rodem形式のFileTypeリストをADK形式のFileTypeリストに変換する
		/// </summary>
		/// <param name="fileTypes">Rodem形式のFileTypeリスト</param>
		/// <returns>ADK形式のFileTypeリスト</returns>
		public static List<FileType> GetFileTypes( IEnumerable<ElravoDescriptorElement.FileType> fileTypes ) {
			var types = new List<FileType>();

			if( fileTypes != null ) {
				foreach( var doc in fileTypes ) {
					// Each file type goes through FileTypeElementConverter in input order. A null
					// input yields an empty list rather than null.
					types.Add( FileTypeElementConverter.Convert( doc ) );
				}
			}

			return types;
		}

	}
}
