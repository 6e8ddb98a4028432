/*
 * OneDrive photo facet: the camera make and model, plus the time the picture was taken.
 */
using System;

namespace WebStorageService.OneDrive
{
    public class PhotoResponseInfo
    {
        public string CameraMake { get; set; }
        public string CameraModel { get; set; }
        public DateTime TakenDateTime { get; set; }
    }
}
