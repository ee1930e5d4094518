// Stand-in for the inspection camera (a device): started and stopped by the screen, it hands back a picture while started.
using System;
using System.Drawing;

namespace Devices
{
    public sealed class Camera
    {
        public bool IsRunning { get; private set; }

        public void Start()
        {
            IsRunning = true;
        }

        public void Stop()
        {
            IsRunning = false;
        }

        /// <summary>A 640x480 frame stamped with the time it was taken; null while the camera is stopped.</summary>
        public Bitmap Capture()
        {
            if (!IsRunning)
                return null;
            Bitmap frame = new Bitmap(640, 480);
            using (Graphics graphics = Graphics.FromImage(frame))
            {
                graphics.Clear(Color.SlateGray);
                graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), SystemFonts.DefaultFont, Brushes.White, 10, 10);
            }
            return frame;
        }
    }
}
