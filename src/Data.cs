/*
 * Holds one sample of magnetic-field and angle readings with their derived values, and each
 * reading carries a Statistics object that counts frames and keeps a rolling average of the time
 * between them. FourierCoefficients evaluates a three-harmonic cosine series and an error curve
 * derived from it. DataLog is an abstract base whose AddData only enqueues samples into a
 * concurrent queue. Derived classes must create that queue, the threads and the semaphore, and
 * must implement Save and CloseLog.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Magnetic_Rotary_Encoder_GUI
{
    public class Data: ICloneable
    {
        public Magnetics _t_RawMagnetics;
        public Magnetics _t_CalibratedMagnetics;

        public Angle _t_RawAngle;
        public Angle _t_CalibratedAngle;

        public FourierCoefficients _t_FourierCoeff;

        public Angle _t_AnglularSpeed;
        public int _u8_AccuracyRatio;

        public eCalibrationStatus1 _e_CalibrationStatus;
        public Angle _t_ErrorAngle;

        public Data()
        {
            _t_RawMagnetics = new Magnetics();
            _t_CalibratedMagnetics = new Magnetics();
            _t_RawAngle = new Angle();
            _t_CalibratedAngle = new Angle();
            _t_FourierCoeff = new FourierCoefficients();
            _t_AnglularSpeed = new Angle();
            _t_ErrorAngle = new Angle();
            _u8_AccuracyRatio = 0;
        }

        public object Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the same Magnetics, Angle and
            // FourierCoefficients objects as the source. A change to a nested field shows up in
            // both.
            return (Data)MemberwiseClone();
        }
    
    }

    public class Angle
    {
        public float _f32_value;

        public Statistics _t_stat;

        public Angle()
        {
            _f32_value = 0.0F;
            this._t_stat = new Statistics();
        }
    }

    public class Magnetics
    {
        public float _f32_HmX;
        public float _f32_HmY;
        public float _f32_HmZ;

        public Statistics _t_stat;

        public Magnetics()
        {
            _f32_HmX = 0.0F;
            _f32_HmY = 0.0F;
            _f32_HmZ = 0.0F;

            this._t_stat = new Statistics();
        }
    }

    public class FourierCoefficients
    {
        public float[] af32C;
        public float[] af32Phi;
        public FourierCoefficients()
        {
            af32C = new float[4];
            af32Phi = new float[3];
        }

        /// <summary>
        /// Returns C0 + C1·cos(a+φ0) + C2·cos(2a+φ1) + C3·cos(3a+φ2), with a in radians because
        /// Math.Cos expects radians. For example, with all phases at 0 and C = {1, 0.5, 0, 0}, a =
        /// 0 gives 1.5.
        /// </summary>
        public double f64Compute(float __f32_angle)
        {
            double ret = (double)af32C[0];
            ret += (af32C[1] * Math.Cos(__f32_angle + af32Phi[0]));
            ret += (af32C[2] * Math.Cos(2 * __f32_angle + af32Phi[1]));
            ret += (af32C[3] * Math.Cos(3 * __f32_angle + af32Phi[2]));

            return ret;
        }

        /// <summary>
        /// Zeroes C0 and C1, scales C2 and C3 by 1/C0, and adds π/2 to each phase. Since cos(x+π/2)
        /// = −sin(x), the result is −(C2/C0)·sin(2a+φ1) − (C3/C0)·sin(3a+φ2). If C0 is 0, the float
        /// division gives infinity or NaN.
        /// </summary>
        public double f64ComputePredictError(float __f32_angle)
        {
            FourierCoefficients t_FourierTemp = new FourierCoefficients();
            t_FourierTemp.af32C[0] = 0.0F;
            t_FourierTemp.af32C[1] = 0.0F;
            t_FourierTemp.af32C[2] = af32C[2] / af32C[0];
            t_FourierTemp.af32C[3] = af32C[3] / af32C[0];
            t_FourierTemp.af32Phi[0] = af32Phi[0] + (float)Math.PI/2;
            t_FourierTemp.af32Phi[1] = af32Phi[1] + (float)Math.PI/2; 
            t_FourierTemp.af32Phi[2] = af32Phi[2] + (float)Math.PI/2; 
            
            return t_FourierTemp.f64Compute(__f32_angle);
        }
    }

    public class Statistics
    {
        public int _u32_FrameReceived;
        private int _u32_LastTime;
        public int _u32_AvgTime;

        private DateTime _t_time;

        private int[] _au32_times;

        public Statistics()
        {
            _t_time = DateTime.Now;
            _au32_times = new int[50];
            _u32_AvgTime = 0;
        }

        /// <summary>
        /// Records the milliseconds since the previous call into a 50-slot ring indexed by frame
        /// count mod 50. It updates the average by removing the overwritten slot's 1/50 share and
        /// adding the new one's. Integer division truncates each share, so a 49 ms interval adds 0.
        /// Until all 50 slots are filled, the empty slots count as 0, so fifty 100 ms frames are
        /// needed for the average to reach 100.
        /// </summary>
        public void Refresh()
        {
            _u32_LastTime = (int)DateTime.Now.Subtract(_t_time).TotalMilliseconds;
            _t_time = DateTime.Now;

            _u32_AvgTime -= (_au32_times[_u32_FrameReceived % 50] / 50);
            _au32_times[_u32_FrameReceived % 50] = _u32_LastTime;
            _u32_AvgTime += (_au32_times[_u32_FrameReceived % 50] / 50);

            _u32_FrameReceived++;
        }

        /// <summary>
        /// Returns the time elapsed since the last Refresh or since construction, not the stored
        /// last interval.
        /// </summary>
        public int GetLastTime()
        {
            return (int)DateTime.Now.Subtract(_t_time).TotalMilliseconds;
        }
    
    }

    public abstract class DataLog
    {
        protected Thread                _x_SaverTaskHandler;           
        protected Thread                _x_AdderTaskHandler;
        protected ConcurrentQueue<Data> _x_DataToQueue;
        protected Semaphore             _x_SaveSemaphore;

        public abstract void CloseLog();
        public abstract void Save(string __str_path);
        /// <summary>
        /// Throws if a derived class has not assigned _x_DataToQueue, because the base never
        /// creates it.
        /// </summary>
        public virtual void AddData(Data __t_data)
        {
                       
            _x_DataToQueue.Enqueue(__t_data);           

        }
    }
}
