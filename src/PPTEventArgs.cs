/*
 * Carries a PPTStatus with an event, and PPTInfo pairs two integers, id and total; both store what
 * they are given without checks.
 */
using System;

namespace ScreenPad_Office
{
    class PPTEventArgs:EventArgs
    {
        public PPTStatus pptStatus
        {
            get;set;
        }
        public PPTEventArgs(PPTStatus status)
        {
            pptStatus = status;
        }
    }

    public class PPTInfo
    {
        public int id;
        public int total;

        public PPTInfo(int p_id, int p_total)
        {
            id = p_id;
            total = p_total;
        }
    }
}
