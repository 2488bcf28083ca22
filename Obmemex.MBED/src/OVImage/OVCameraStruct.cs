namespace Obmemex.MBED.OVImage
{
    /// <summary>
    /// One frame of the OV7670 as the grabber collects it: format (8 gray, 16 RGB565, 24 YUV
    /// 4:2:2), size, receive-buffer factor, the raw bytes and where to save the picture.
    /// </summary>
    public struct OVCameraStruct
    {
        public int format;
        public int width;
        public int height;
        public int ivarColor;
        public byte[] data;
        public string pathFile;
        public string nameFile;
        public bool EnableSaveFile;
    }
}
