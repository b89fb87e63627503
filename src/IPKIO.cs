/*
 * Runs a background thread that polls shared VisionCommon flags and turns them into calls on the
 * owning form. Each pass handles, in order, a homing request, requests to start or stop live view,
 * and an entry-method request that may first save a production image. One-shot flags are cleared
 * before acting, so each request is handled once. The loop ends when the exit flag is set, and an
 * exception is logged before polling resumes.
 */
using System;
using System.Threading;

namespace IPK
{
    // ==============================================
    // Class IPKIO, scans the shared IO flags
    // ==============================================
    public class IPKIO              
    {                               
        private IPKForm m_IPKForm;
        private Thread m_Thread;

        // Constructor
        public IPKIO(IPKForm ParentForm)
        {
            Thread.Sleep(5);
            this.m_IPKForm = ParentForm;
            // Scanning starts as soon as the object is constructed, so the parent form must
            // already be usable when it is passed in.
            this.m_Thread = new Thread(new ThreadStart(this.StartScanIO));
            this.m_Thread.Priority = ThreadPriority.Normal;
            this.m_Thread.Start();
        }
          

        // Function to Start scan IO
        public void  StartScanIO()
        {
            // The outer loop restarts scanning after a caught exception; the only normal way out
            // is the return after the exit flag breaks the inner loop.
            while (true)
            {
            try
            {
                while (true)
                {
                    VisionCommon.SMMain.hptIPKThread.Start();
                    if (VisionCommon.SMIPK.IsStartHoming)
                    {
                        // The flag is cleared first, so one request leads to one connect attempt.
                        VisionCommon.SMIPK.IsStartHoming = false;
                        VisionCommon.SMMain.SendDebugMsg(VisionCommon.SMIPK.VisionCodeName + " : Going to connect motor");
                        if (VisionCommon.SMMain.IsIPKVisionON && VisionCommon.SMIPK.IsCameraConnected)
                        {
                            VisionCommon.SMMain.SendDebugMsg(VisionCommon.SMIPK.VisionCodeName + " : Connect motor");
                            this.m_IPKForm.ConnectMotor();
                        }
                        VisionCommon.SMMain.SendDebugMsg(VisionCommon.SMIPK.VisionCodeName + " : Connect motor done");
                        // Homing is marked done even when the motor was not connected because
                        // vision is off or no camera is connected, so whatever waits on this flag
                        // is still released.
                        VisionCommon.SMIPK.IsHomingDone = true;
                    }

                    if (VisionCommon.SMIPK.IsSetLive)
                    {
                        VisionCommon.SMIPK.IsSetLive = false;

                        // ToggleLive flips the state, so checking IsLive first means a set request
                        // while already live does nothing; the reset below works the same way.
                        if (!this.m_IPKForm.IsLive)
                        {
                            VisionCommon.SMMain.SendStatusMsg(VisionCommon.SMIPK.VisionName + " IO : Live");
                            this.m_IPKForm.ToggleLive();
                        }
                    }

                    if (VisionCommon.SMIPK.IsResetLive)
                    {
                        VisionCommon.SMIPK.IsResetLive = false;

                        if (this.m_IPKForm.IsLive)
                        {
                            VisionCommon.SMMain.SendStatusMsg(VisionCommon.SMIPK.VisionName + " IO : Reset Live");
                            this.m_IPKForm.ToggleLive();
                        }
                    }

                    // This flag is not cleared here, so the entry method runs on every pass while
                    // it stays set.
                    if (VisionCommon.SMIPK.m_bEntryMethod)
                    {
                        if (this.m_IPKForm.IsEntryMethodReady)
                        {

                            // A production image is saved first only when save-all, IO retry and
                            // the form's own saved flag are all off.
                            if (!VisionCommon.SMMain.IsSaveAllImage &&
                                !VisionCommon.SMIPK.m_IORetry &&
                                !this.m_IPKForm.isImageSave)
                            {

                                this.m_IPKForm.SaveProductionImage();
                            }

                            this.m_IPKForm.EntryMethod();
                        }
                        else
                        {
                            VisionCommon.SMMain.SendStatusMsg(VisionCommon.SMIPK.VisionName + " : Entry Method NOT Ready");
                        }
                    }

                    if (VisionCommon.SMMain.ExitThread)
                    {
                        break;
                    }

                    VisionCommon.SMMain.hptIPKThread.Stop();
                    // Sleeping 1 ms between passes stops the loop from spinning at full CPU.
                    Thread.Sleep(1);
                };
                return;
            }
            catch (Exception e)
            {
                // An exception is logged and the scan loop starts again.
                VisionCommon.SMMain.SendDebugMsg("Exception : " + e.ToString());
                Thread.Sleep(1);
            }
            }
        }

        // Function to stop scan IO
        public void StopScanIO()
        {
            // Nothing happens if the thread has already finished or is not running.
            if (this.m_Thread != null && this.m_Thread.IsAlive)
            {
                this.m_Thread.Abort();
            }
        }
    };
}

// ==============================
// End class IPKIO
// ==============================
