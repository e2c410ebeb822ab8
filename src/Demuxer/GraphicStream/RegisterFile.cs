using System;

namespace Demuxer.GraphicStream
{
    /// <summary>
    /// The player's registers: 4096 general purpose registers (GPR) and 128 player setting
    /// registers (PSR), all 0 at the start.
    /// </summary>
    public class RegisterFile
    {
        private UInt32[] GPR = new UInt32[4096];
        private UInt32[] PSR = new UInt32[128];

        public UInt32 GetValueGPR(int Idx)
        {
            return GPR[Idx];
        }

        public void SetValueGPR(int Idx, UInt32 Value)
        {
            GPR[Idx] = Value;
        }

        public UInt32 GetValuePSR(int Idx)
        {
            return PSR[Idx];
        }

        public void SetValuePSR(int Idx, UInt32 Value)
        {
            PSR[Idx] = Value;
        }
    }
}
