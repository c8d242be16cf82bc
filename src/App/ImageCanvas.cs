/*
 * Holds one canvas bitmap and draws images onto it. ResetToImage or ResetCanvas creates the
 * canvas, and the drawing methods then paint over it in place. The drawing methods read
 * CanvasImage, so a canvas must be created first. Every method shown returns true, and failures
 * surface only as exceptions.
 */
using System.Drawing;

namespace App
{
    /// <summary>
    /// ビットマップを操作するためのユーティリティ.
    /// </summary>
    public class ImageCanvas
    {
        /// <summary>
        /// 表示に使用する画像.
        /// </summary>
        private Image canvasImage;

        /// <summary>
        /// 表示に利用する画像.
        /// </summary>
        public Image CanvasImage
        {
            get { return canvasImage; }
            private set { canvasImage = value; }
        }

        /// <summary>
        /// 指定した画像と同じ大きさでキャンバスを作り直し、画像を描画する.
        /// </summary>
        /// <param name="image">描画する画像.</param>
        /// <returns>成功したかどうか.</returns>
        public bool ResetToImage(Image image)
        {
            // Sizes the canvas to the image, so the image is copied one to one.
            return ResetCanvas(image.Width, image.Height, image);
        }

        /// <summary>
        /// 指定した大きさでキャンバスを作り直し、画像を描画する.
        /// </summary>
        /// <param name="image">描画する画像.</param>
        /// <returns>成功したかどうか.</returns>
        public bool ResetCanvas(int width, int height, Image image)
        {
            // The image is scaled to fill width by height; a 100x50 image drawn into a 200x200
            // canvas is stretched on both axes.
            Image canvas = new Bitmap(width, height);
            // Any earlier canvas is replaced without being disposed, since a caller may still show
            // it.
            using (Graphics g = Graphics.FromImage(canvas)) {
                g.DrawImage(image, 0, 0, canvas.Width, canvas.Height);
            }
            CanvasImage = canvas;
            return true;
        }

        public bool DrawTransparentImage(Image image, Color transparentColor)
        {
            // Covers the whole canvas and stretches the image to its size.
            return DrawTransparentImageAt(0, 0, CanvasImage.Width, CanvasImage.Height, image, transparentColor);
        }

        /// <summary>
        /// 指定した色を透過させて画像をキャンバスに描画する.
        /// </summary>
        /// <param name="image">描画する画像.</param>
        /// <returns>成功したかどうか.</returns>
        public bool DrawTransparentImageAt(int x, int y, int width, int height, Image image, Color transparentColor)
        {
            // MakeTransparent works on a copy, so the caller's image is left unchanged; the copy
            // is disposed after drawing.
            using (Bitmap bitmap = new Bitmap(image))
            using (Graphics g = Graphics.FromImage(CanvasImage)) {
                bitmap.MakeTransparent(transparentColor);
                g.DrawImage(bitmap, x, y, width, height);
                return true;
            }
        }

        public bool DrawImage(Image image)
        {
            return DrawImageAt(0, 0, CanvasImage.Width, CanvasImage.Height, image);
        }

        /// <summary>
        /// 画像をキャンバスに描画する.
        /// </summary>
        /// <param name="image">描画する画像.</param>
        /// <returns>成功したかどうか.</returns>
        public bool DrawImageAt(int x, int y, int width, int height, Image image)
        {
            using (Graphics g = Graphics.FromImage(CanvasImage)) {
                // Draws opaquely, scaled into the given rectangle, over the existing pixels.
                g.DrawImage(image, x, y, width, height);
            }
            return true;
        }

        public ImageCanvas()
        {
        }
    }
}
