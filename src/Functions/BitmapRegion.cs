/*
 * Gives a form or button an irregular shape taken from a bitmap. The pixel at the top-left corner
 * is the background color, and every other pixel stays visible. CreateControlRegion sizes the
 * control to the bitmap and sets the bitmap as its background image. It then clips the control to
 * the path that CalculateControlGraphicsPath builds from one-pixel-high rectangles.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JukeDoX2.Functions
{
    /// <summary>
    /// ビットマップからウィンドウ形状を生成するクラスです
    /// </summary>
    public class BitmapRegion
    {
        /// <summary>
        /// bitmapからコントロールのRegion領域を設定
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <param name="bitmap">ビットマップ</param>
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            // A null control or bitmap leaves the control unchanged.
            if (control == null || bitmap == null)
            {
                return;
            }

            //コントロールのサイズをbitmapに合わせる
            control.Width = bitmap.Width;
            // The control is resized before the branches, so a control that is neither a Form nor
            // a Button is still resized but gets no image or region.
            control.Height = bitmap.Height;

            if (control is Form)
            {
                //コントロールがフォームの場合

                Form form = (Form)control;

                //ボーダーを消す
                form.FormBorderStyle = FormBorderStyle.None;

                //BackgroundImageにbitmapを描画するようにする
                form.BackgroundImage = bitmap;

                //フォームのRegion
                GraphicsPath formPath = CalculateControlGraphicsPath(bitmap);
                // The Region uses bitmap coordinates, so it lines up only because the control was
                // sized to the bitmap above.
                form.Region = new Region(formPath);
            }
            else if (control is Button)
            {
                //コントロールがボタンの場合

                Button button = (Button)control;
                button.Text = "";
                button.Cursor = Cursors.Hand;

                //BackgroundImageにbitmapを描画するようにする
                button.BackgroundImage = bitmap;

                //ボタンのRegion
                GraphicsPath buttonPath = CalculateControlGraphicsPath(bitmap);
                button.Region = new Region(buttonPath);
            }
        }

        /// <summary>
        /// bitmapからコントロールのGraphicsPathを計算する
        /// </summary>
        /// <param name="bitmap">ビットマップ</param>
        /// <returns>GraphicsPath</returns>
        public static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
        {
            //クライアント領域画像からGraphicsPathを作成
            GraphicsPath graphicsPath = new GraphicsPath();

            // [0,0]のピクセルの色を背景色とする
            Color defaultColor = bitmap.GetPixel(0, 0);

            //四隅の色を消す
            int xMin = 0;
            // Each row is scanned on its own, so a shape whose edges cross a row produces several
            // runs for that row.
            for (int y = 0; y < bitmap.Height; y++)
            {
                xMin = 0;
                for (int x = 0; x < bitmap.Width; x++)
                {
                    if (bitmap.GetPixel(x, y) != defaultColor) // x,yの色がFormの背景色と一緒じゃなかったら
                    {
                        xMin = x;
                        int xMax = x;
                        // Scans forward from the first visible pixel until it meets a background
                        // pixel or the right edge. xMax then marks the end of the run, one past
                        // its last visible pixel.
                        for (xMax = xMin; xMax < bitmap.Width; xMax++) // 一緒になるまでひたすらxをカウント
                        {
                            if (bitmap.GetPixel(xMax, y) == defaultColor) // 背景色と一緒になったらループから抜ける
                            {
                                break;
                            }
                        }
                        // Width xMax - xMin is the run length. In a 5-wide row of background,
                        // visible, visible, background, visible, this adds a rectangle at x 1 with
                        // width 2, then one at x 4 with width 1.
                        graphicsPath.AddRectangle(new Rectangle(xMin, y, xMax - xMin, 1));
                        // The for loop's x++ then moves past xMax, which is either a known
                        // background pixel or the right edge.
                        x = xMax;
                    }
                }
            }

            // A bitmap made only of the background color yields an empty path.
            return graphicsPath;
        }
    }
}
