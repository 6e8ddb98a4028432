/*
 * Dispatches ICC profile operations on an image file to a JPEG or PNG handler, chosen by the file
 * type that ImageFileTypeChecker detects from srcPath. Each public method checks its argument,
 * detects the type and forwards the call unchanged. Any other or undetected type gets a neutral
 * result (0, false or null) instead of an exception. The class holds no state, so calls may be
 * made in any order.
 */
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.Converter {
    public static class ICCProfileHandler {
        /// <summary>
        /// Returns the color depth reported by the matching format handler, or 0 when the type is
        /// undetected or is neither JPEG nor PNG.
        /// </summary>
        public static int GetColorDepth(string srcPath) {
            ImageFileType? imageType = ImageFileTypeChecker.GetImageFileType(srcPath);
            if (imageType.HasValue == true) {
                switch (imageType.Value) {
                    case ImageFileType.JPEG:
                        return ICCProfileHandlerForJpeg.GetColorDepth(srcPath);
                    case ImageFileType.PNG:
                        return ICCProfileHandlerForPng.GetColorDepth(srcPath);
                }
            }

            // Reached both for a null type and for any type other than JPEG or PNG, since the
            // switch has no default branch.
            return 0;
        }

        /// <summary>
        ///     指定された画像にICCプロファイルの埋め込む。（上書き）
        /// </summary>
        /// <param name="srcPath">
        ///     ICCプロファイル埋め込む画像ファイルパス
        /// </param>
        /// <param name="ICCProfilePath">
        ///     ICCプロファイルパス
        /// </param>
        /// <returns>
        ///     成功:true/失敗:false
        /// </returns>
        public static bool Insert(string srcPath, string ICCProfilePath) {
            // A null or empty profile path fails before the image is inspected, so srcPath is
            // never read in that case.
            if (string.IsNullOrEmpty(ICCProfilePath)) {
                return false;
            }

            ImageFileType? imageType = ImageFileTypeChecker.GetImageFileType(srcPath);
            if (imageType.HasValue == true) {
                switch (imageType.Value) {
                    case ImageFileType.JPEG:
                        return ICCProfileHandlerForJpeg.Insert(srcPath, ICCProfilePath);
                    case ImageFileType.PNG:
                        return ICCProfileHandlerForPng.Insert(srcPath, ICCProfilePath);
                }
            }

            // Both a failing format handler and an unsupported type yield false, so the result
            // alone does not say which one occurred.
            return false;
        }

        /// <summary>
        ///     指定された画像にICCプロファイルの埋め込む。（上書き）
        /// </summary>
        /// <param name="srcPath">
        ///     ICCプロファイル埋め込む画像ファイルパス
        /// </param>
        /// <param name="ICCProfileBuffer">
        ///     ICCプロファイルバッファ
        /// </param>
        /// <returns>
        ///     成功:true/失敗:false
        /// </returns>
        public static bool Insert(string srcPath, byte[] ICCProfileBuffer) {
            // Only null is rejected here; an empty array is still passed through to the format
            // handler.
            if (ICCProfileBuffer == null) {
                return false;
            }

            ImageFileType? imageType = ImageFileTypeChecker.GetImageFileType(srcPath);
            if (imageType.HasValue == true) {
                switch (imageType.Value) {
                    case ImageFileType.JPEG:
                        return ICCProfileHandlerForJpeg.Insert(srcPath, ICCProfileBuffer);
                    case ImageFileType.PNG:
                        return ICCProfileHandlerForPng.Insert(srcPath, ICCProfileBuffer);
                }
            }

            return false;
        }

        /// <summary>
        ///     指定された画像からICCプロファイルを取り出す。
        /// </summary>
        /// <param name="srcPath">
        ///     ICCプロファイルの画像ファイルパス
        /// </param>
        /// <param name="ICCProfilePath">
        ///     ICCプロファイル複製のパス
        /// </param>
        /// <returns>
        ///     成功:true/失敗:false
        /// </returns>
        public static bool Extract(string srcPath, string ICCProfilePath) {
            // The output path is checked first, so a missing destination fails without touching
            // the source image.
            if (string.IsNullOrEmpty(ICCProfilePath)) {
                return false;
            }

            ImageFileType? imageType = ImageFileTypeChecker.GetImageFileType(srcPath);
            if (imageType.HasValue == true) {
                switch (imageType.Value) {
                    case ImageFileType.JPEG:
                        return ICCProfileHandlerForJpeg.Extract(srcPath, ICCProfilePath);
                    case ImageFileType.PNG:
                        return ICCProfileHandlerForPng.Extract(srcPath, ICCProfilePath);
                }
            }

            return false;
        }

        /// <summary>
        /// 指定された画像からICCプロファイルを取り出す
        /// </summary>
        /// <param name="srcPath"></param>
        /// <returns></returns>
        public static byte[] Extract(string srcPath) {

            // Returns the profile bytes from the format handler; null here means an unsupported or
            // undetected type, so callers must null-check the result.
            ImageFileType? imageType = ImageFileTypeChecker.GetImageFileType(srcPath);
            if (imageType.HasValue == true) {
                switch (imageType.Value) {
                    case ImageFileType.JPEG:
                        return ICCProfileHandlerForJpeg.Extract(srcPath);
                    case ImageFileType.PNG:
                        return ICCProfileHandlerForPng.Extract(srcPath);
                }
            }

            return null;
        }
    }
}
