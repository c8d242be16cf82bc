/*
 * Cycles a PictureBox between two images on a timer: the first image is held, cross-faded into the
 * second, the second is held, then faded back, and the cycle repeats. Start creates a frame buffer
 * the size of the target, shows it in the PictureBox and starts a System.Threading.Timer whose
 * ticks call OnTimerTick. Each tick adds the stopwatch time since the previous tick to a running
 * total and marshals Render onto the UI thread. Render picks the phase from the cumulative phase
 * ends and redraws the buffer. Stop only sets a flag, which the next tick acts on, and FirstImage
 * and SecondImage must be set before Start.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace App
{
    /// <summary>
    /// 表示用にフィルタをかける.
    /// </summary>
    public class FadeAnimator
    {
        /// <summary>
        /// 表示先.
        /// </summary>
        private PictureBox pictureBox;

        /// <summary>
        /// ストップウォッチ.
        /// </summary>
        private Stopwatch stopwatch;

        /// <summary>
        /// Timer.
        /// </summary>
        private System.Threading.Timer timer;

        /// <summary>
        /// 停止要求.
        /// </summary>
        private bool stopRequested;

        /// <summary>
        /// エフェクト経過時間.
        /// </summary>
        private double elapsed;

        /// <summary>
        /// フェードタイム.
        /// </summary>
        private double[] phaseDurations;

        /// <summary>
        /// エフェクト時間.
        /// </summary>
        private double[] phaseEnds;

        /// <summary>
        /// 一枚目の画像.
        /// </summary>
        private Image firstImage;
        /// <summary>
        /// 二枚目の画像.
        /// </summary>
        private Image secondImage;
        /// <summary>
        /// バッファ画像.
        /// </summary>
        private Image frameBuffer;

        /// <summary>
        ///  フィルタの状態.
        /// </summary>
        private FadeState state;

        /// <summary>
        /// 一枚目画像.
        /// </summary>
        public Image FirstImage
        {
            get { return firstImage; }
            set { firstImage = value; }
        }
        /// <summary>
        /// 二枚目画像.
        /// </summary>
        public Image SecondImage
        {
            get { return secondImage; }
            set { secondImage = value; }
        }
        /// <summary>
        /// バッファ画像.
        /// </summary>
        private Image FrameBuffer
        {
            get { return frameBuffer; }
            set { frameBuffer = value; }
        }
        /// <summary>
        /// フィルタの状態.
        /// </summary>
        public FadeState State
        {
            // Only the getter is private, so outside code can force a state but cannot read it;
            // the state also decides whether the next hold phase redraws.
            private get { return state; }
            set { state = value; }
        }

        public FadeAnimator()
        {
            State = FadeState.Initial;

            // Phase lengths in milliseconds, in order: hold the first image, fade to the second,
            // hold the second, fade back. Render indexes exactly four entries.
            phaseDurations = new double[] { 10000.0, 1200.0000476837158, 10000.0, 1200.0000476837158 };

            CalculatePhaseEnds();   // あらかじめ表示／非表示に当たる位置を確定しておく
        }

        /// <summary>
        /// 各フェーズの表示切り替え位置算出.
        /// </summary>
        private void CalculatePhaseEnds()
        {
            if (phaseDurations.Length == 0) {
                return;
            }

            // Running sum of the durations: with the constructor's values phaseEnds becomes
            // {10000, about 11200, about 21200, about 22400}, the end of each phase measured from
            // the start of a cycle.
            phaseEnds = new double[phaseDurations.Length];
            phaseEnds[0] = phaseDurations[0];
            for (int i = 1; i < phaseDurations.Length; i++) {
                phaseEnds[i] = phaseEnds[i - 1] + phaseDurations[i];
            }
        }

        /// <summary>
        /// フィルタ実行を開始.
        /// </summary>
        public bool Start(PictureBox target, int framesPerSecond)
        {
            // A second Start while a timer exists returns false and changes nothing; the timer
            // field is cleared only by the first tick after Stop.
            if (null != timer) {
                return false;
            }

            // The buffer takes the PictureBox's size at this moment, and the PictureBox shows
            // whatever the buffer holds at each Refresh.
            FrameBuffer = new Bitmap(target.Width, target.Height);

            pictureBox = target;
            pictureBox.Image = FrameBuffer;

            // 経過時間をストップウォッチで記録
            elapsed = 0.0;
            // Resetting to Initial makes the first hold phase draw once, even if a previous run
            // ended in ShowFirst.
            State = FadeState.Initial;
            stopwatch = new Stopwatch();
            stopwatch.Start();

            // タイマーを利用して処理を開始する
            TimerCallback callback = new TimerCallback(OnTimerTick);
            stopRequested = false;
            // A due time of 0 fires the first tick at once. The period uses integer division, so
            // 30 fps gives 33 ms and a zero rate throws DivideByZeroException.
            timer = new System.Threading.Timer(callback, this, 0, 1000 / framesPerSecond);
            return true;
        }

        /// <summary>
        /// フィルタ実行を停止.
        /// </summary>
        public void Stop()
        {
            stopRequested = true;
        }

        /// <summary>
        /// 画像の描画処理.
        /// </summary>
        public void OnTimerTick(object context)
        {
            if (stopRequested) {
                // Stop only sets a flag; the first tick after it takes the timer and disposes it,
                // and any tick still queued finds it gone.
                System.Threading.Timer stopped = Interlocked.Exchange(ref timer, null);
                if (null != stopped) {
                    stopped.Dispose();
                }
                return;
            }
            // The stopwatch is stopped so Render reads a fixed interval since the previous
            // Restart, then restarted so the next tick measures from here; time spent rendering is
            // not counted.
            stopwatch.Stop();
            Render();
            stopwatch.Restart();
        }

        /// <summary>
        /// 画像の描画処理.
        /// </summary>
        private void Render()
        {
            if (pictureBox.InvokeRequired) {
                // Invoke runs Render synchronously on the control's thread, so the timer thread
                // waits for the frame to finish.
                pictureBox.Invoke((System.Action)Render);
                return;
            }

            elapsed += stopwatch.Elapsed.TotalMilliseconds;
            // Wraps the total into one cycle: with a cycle of about 22400 ms, an elapsed of 23000
            // loses one cycle and leaves about 600, back in the first hold phase.
            elapsed -= (int)(elapsed / phaseEnds[3]) * phaseEnds[3];

            if (elapsed < phaseEnds[0])
            {
                // Hold phases draw only on entry and return early afterwards, so a still image is
                // not redrawn on every tick.
                if (FadeState.ShowFirst == State)
                {
                    return;
                }
                CopyToFrameBuffer(FirstImage);
                pictureBox.Refresh();
                State = FadeState.ShowFirst;
            }
            else if (elapsed < phaseEnds[1])
            {
                // The first image is redrawn on every tick as the base, so the second image's
                // alpha does not build up across frames.
                CopyToFrameBuffer(FirstImage);
                // Alpha grows from 0 to 1 through the phase: at elapsed 10600 it is (10600 -
                // 10000) / 1200 = 0.5.
                DrawFaded(SecondImage, (float)((elapsed - phaseDurations[0]) / phaseDurations[1]));
                pictureBox.Refresh();
                State = FadeState.CrossFade;
            }
            else if (elapsed < phaseEnds[2])
            {
                if (FadeState.ShowSecond == State)
                {
                    return;
                }
                CopyToFrameBuffer(SecondImage);
                pictureBox.Refresh();
                State = FadeState.ShowSecond;
            }
            else
            {
                CopyToFrameBuffer(FirstImage);
                // Alpha falls from 1 to 0: at elapsed 21800 it is 1 - (21800 - 21200) / 1200 =
                // 0.5, which leaves the first image fully visible at the end of the cycle.
                DrawFaded(SecondImage, 1f - (float)((elapsed - phaseEnds[2]) / phaseDurations[3]));
                pictureBox.Refresh();
                State = FadeState.ReverseFade;
            }
        }

        /// <summary>
        /// 画像のコピー.
        /// </summary>
        public void CopyToFrameBuffer(Image image)
        {
            using (Graphics g = Graphics.FromImage(FrameBuffer)) {
                // Draws at the image's own pixel size from the top-left, unlike DrawFaded, which
                // stretches to the buffer. A smaller image leaves earlier buffer content visible
                // around it.
                g.DrawImage(image, 0, 0, image.Width, image.Height);
            }
        }

        /// <summary>
        /// 画像のフェード.
        /// </summary>
        private void DrawFaded(Image image, float alpha)
        {
            // Only the diagonal is set: colours pass through unchanged and Matrix33 scales each
            // pixel's alpha.
            System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();
            cm.Matrix00 = 1.0f;
            cm.Matrix11 = 1.0f;
            cm.Matrix22 = 1.0f;
            cm.Matrix33 = alpha;// 透明度
            cm.Matrix44 = 1.0f;

            using (System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes())
            using (Graphics g = Graphics.FromImage(FrameBuffer)) {
                ia.SetColorMatrix(cm);
                // Stretches the whole source image over the full buffer and blends it by the
                // matrix's alpha onto what is already there.
                g.DrawImage(image, new Rectangle(0, 0, FrameBuffer.Width, FrameBuffer.Height),
                    0, 0, image.Width, image.Height, GraphicsUnit.Pixel, ia);
            }
        }

        /// <summary>
        /// 動作状態.
        /// </summary>
        public enum FadeState
        {
            /// <summary>
            /// なし.
            /// </summary>
            Initial = 0,

            /// <summary>
            /// 一枚目を表示.
            /// </summary>
            ShowFirst = 1,

            /// <summary>
            /// 二枚目へフェード中.
            /// </summary>
            CrossFade = 2,

            /// <summary>
            /// 二枚目を表示.
            /// </summary>
            ShowSecond = 3,

            /// <summary>
            /// 一枚目へフェード中.
            /// </summary>
            ReverseFade = 4

        }



    }
}
