/*
 * Runs one named Form1 job on a background thread while a UI timer refreshes progress every 200
 * ms. When the job ends, it hands the result back to the form on the UI thread. ThreadState blocks
 * a second job from starting; Cancel aborts the thread, and Finish still runs afterwards.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace iDBFShow
{
    /// <summary>
    /// Фоновый поток: выполняет работу над таблицей, показывает прогресс и по окончании обновляет грид
    /// </summary>
    public class Worker
    {
        private Form1 form;
        private Thread thread;
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public NameWorkForBackroundThread SetJobName;
        public ThreadState ThreadState = ThreadState.Free;

        public Worker(Form1 form_)
        {
            form = form_;
            timer.Interval = 200;
            timer.Tick += delegate { form.ShowProgress(); };
        }

        /// <summary>
        /// Запуск работы в отдельном потоке
        /// </summary>
        public void Run()
        {
            // A Run call made while a job is busy is ignored, not queued.
            if (ThreadState == ThreadState.Busy) return;
            ThreadState = ThreadState.Busy;
            // The job name is copied before the thread starts, so a later change to SetJobName
            // does not affect this job.
            NameWorkForBackroundThread job = SetJobName;
            thread = new Thread(delegate ()
            {
                string error = null;
                try
                {
                    form.DoWork(job);
                }
                catch (ThreadAbortException)
                {
                    // Cancels the automatic rethrow of the abort so the completion call below
                    // still runs.
                    Thread.ResetAbort();
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                // Finish touches the form and the timer, so it is marshalled to the UI thread.
                form.BeginInvoke(new MethodInvoker(delegate { Finish(job, error); }));
            });
            // A background thread does not keep the process alive on exit.
            thread.IsBackground = true;
            timer.Start();
            thread.Start();
        }

        /// <summary>
        /// Прервать работу, сделанное остаётся
        /// </summary>
        public void Cancel()
        {
            if (thread != null && thread.IsAlive) thread.Abort();
        }

        private void Finish(NameWorkForBackroundThread job, string error)
        {
            timer.Stop();
            ThreadState = ThreadState.Free;
            form.WorkDone(job);
            if (error != null) MessageBox.Show(error, "Ошибка");
        }
    }
}
