/*
 * Wraps the platform accelerometer so game code can read the latest acceleration or get it pushed
 * through one callback, and also lets held left and right keys fake a tilt on the Y axis. The
 * sensor event handler and the simulated tilt both write the same stored reading, so whichever ran
 * last decides what callers see. Calls are meant to go Init, then AttachReadingChangedCallback,
 * then Start. Stop and StopAndDispose both zero the reading and mark the manager inactive.
 */
using System;
using MonoGame.Framework.Devices.Sensors;
using Microsoft.Xna.Framework;
using Android.OS;

namespace SEngine.Input
{
    public class AccelerometerManager
    {
        /// <summary>
        /// Vector3 is a struct, so the callback receives a copy, and changing it does not alter the
        /// stored reading.
        /// </summary>
        public delegate void AccelerometerReadingChangedCallback(Vector3 _reading);

        private AccelerometerReadingChangedCallback m_onAccelReadingChanged;

        /// <summary>
        /// The tilt moves by speed times _dt per call, so at 20 and a _dt of 0.016 each call moves
        /// Y by 0.32, and the ±1 clamp is reached from zero within four calls.
        /// </summary>
        public float m_windowsTiltSimulationSpeed = 20f;
        public float m_windowsTiltSimulationClampMin = -1f;
        public float m_windowsTiltSimulationClampMax = 1f;

        /// <summary>
        /// Zeroed by ResetSimulateTilt, Stop and StopAndDispose.
        /// </summary>
        private Vector3 m_lastAccelReading = new Vector3();
        private bool m_isActive = false;
        /// <summary>
        /// Written only by Init, and checked by both AttachReadingChangedCallback and Start before
        /// they touch the sensor.
        /// </summary>
        private bool m_isSupported = false;

        private Accelerometer m_accelSensor = null;

        public bool IsSupported
        {
            get
            {
                return this.m_isSupported;
            }
        }

        public bool IsActive
        {
            get
            {
                // Checks current platform support each time, not only the value cached by Init.
                if (!Accelerometer.IsSupported)
                    return false;
                return this.m_isActive;
            }
        }

        public Vector3 LastAccelReading
        {
            get
            {
                // Returns a copy of the struct, so callers cannot change the stored reading
                // through it.
                return this.m_lastAccelReading;
            }
        }

        public void AccelerometerReadingChanged(object sender, SensorReadingEventArgs<AccelerometerReading> e)
        {
            this.m_lastAccelReading.X = e.SensorReading.Acceleration.X;
            this.m_lastAccelReading.Y = e.SensorReading.Acceleration.Y;
            this.m_lastAccelReading.Z = e.SensorReading.Acceleration.Z;

            // For this device model only, the Y axis is flipped.
            if(Build.Model.Equals("A0001", StringComparison.OrdinalIgnoreCase))
            {
                m_lastAccelReading.Y = -m_lastAccelReading.Y;
            }

            // With no callback attached, the reading is still stored and can be polled through
            // LastAccelReading.
            if (this.m_onAccelReadingChanged == null)
                return;
            this.m_onAccelReadingChanged(this.m_lastAccelReading);
        }

        /// <summary>
        /// Both support probing and sensor creation are wrapped so a failing platform leaves the
        /// manager inactive rather than throwing.
        /// </summary>
        public void Init()
        {

            this.m_isSupported = false;
            try
            {
                this.m_isSupported = Accelerometer.IsSupported;
            }
            catch (Exception ex)
            {
                Logger.Print("Accelerometer Init exception: " + ex.Message);
                this.m_isSupported = false;
            }
            if (!this.m_isSupported)
                return;
            try
            {
                // If this constructor throws, m_isSupported stays true but the sensor stays null,
                // so AttachReadingChangedCallback and Start then do nothing.
                this.m_accelSensor = new Accelerometer();
            }
            catch (Exception ex)
            {
                Logger.Print("new Accelerometer exception: " + ex.Message);
            }
        }

        public void ResetSimulateTilt()
        {
            // Clears all three axes, not only the Y axis that the tilt simulation moves.
            this.m_lastAccelReading = Vector3.Zero;
        }

        /// <summary>
        /// Moving against the current tilt first decays it toward zero, which speeds up turning
        /// back, then steps and clamps to the minimum.
        /// </summary>
        private void SimulateTiltLeft(float _speed, float _dt)
        {
            // Example: at dt 0.016 the factor is about 0.971.
            if (this.m_lastAccelReading.Y > 0.0f)
                this.m_lastAccelReading.Y *= 1f - 1.8f * _dt;
            // Example: Y at 0.5 with _dt 0.016 decays to 0.4856, then the step of 0.32 leaves
            // 0.1656, which is above the clamp.
            this.m_lastAccelReading.Y -= _speed * _dt;
            if (this.m_lastAccelReading.Y >= this.m_windowsTiltSimulationClampMin)
                return;
            this.m_lastAccelReading.Y = this.m_windowsTiltSimulationClampMin;
        }

        /// <summary>
        /// Mirror of SimulateTiltLeft: a negative tilt decays first, then Y steps up and is clamped
        /// to the maximum.
        /// </summary>
        private void SimulateTiltRight(float _speed, float _dt)
        {
            if (this.m_lastAccelReading.Y < 0.0f)
                this.m_lastAccelReading.Y *= 1f - 1.8f * _dt;
            this.m_lastAccelReading.Y += _speed * _dt;
            if (this.m_lastAccelReading.Y <= this.m_windowsTiltSimulationClampMax)
                return;
            this.m_lastAccelReading.Y = this.m_windowsTiltSimulationClampMax;
        }

        /// <summary>
        /// Reads the key flags directly and never touches the sensor, so it changes the reading
        /// even while the sensor is stopped.
        /// </summary>
        public void UpdateSimulateTilt(float _dt)
        {
                // Left wins when both keys are held; with no key held the reading stays put.
                if (PC_KeyState.Left_Held)
                    this.SimulateTiltLeft(this.m_windowsTiltSimulationSpeed, _dt);
                else if (PC_KeyState.Right_Held)
                    this.SimulateTiltRight(this.m_windowsTiltSimulationSpeed, _dt);
        }

        /// <summary>
        /// Does nothing when the sensor is absent, so the callback is never stored.
        /// </summary>
        public void AttachReadingChangedCallback(AccelerometerReadingChangedCallback _callback)
        {
            if (!this.m_isSupported || this.m_accelSensor == null)
                return;
            // A later call replaces the stored callback.
            this.m_onAccelReadingChanged = _callback;
            this.m_accelSensor.CurrentValueChanged += new EventHandler<SensorReadingEventArgs<AccelerometerReading>>(this.AccelerometerReadingChanged);
        }

        public void Start()
        {
            if (this.m_isSupported && this.m_accelSensor != null)
            {
                try
                {
                    this.m_accelSensor.Start();
                    // Set only after Start returns without throwing, so any failure leaves the
                    // manager inactive.
                    this.m_isActive = true;
                }
                catch (AccelerometerFailedException ex)
                {
                    this.m_isActive = false;
                    Logger.Print("accelerometer exception: " + ex.Message);
                }
                catch (UnauthorizedAccessException ex)
                {
                    this.m_isActive = false;
                    Logger.Print("accelerometer exception: " + ex.Message);
                }
                catch (Exception ex)
                {
                    this.m_isActive = false;
                    Logger.Print("accelerometer exception: " + ex.Message);
                }
            }
        }

        public void Stop()
        {
            if (this.m_accelSensor != null)
            {
                this.m_accelSensor.Stop();
                // Removing a new delegate works because delegate equality compares target and
                // method.
                this.m_accelSensor.CurrentValueChanged -= new EventHandler<SensorReadingEventArgs<AccelerometerReading>>(this.AccelerometerReadingChanged);
            }
            // The sensor object is kept, so Start can run again, but the event was just removed,
            // so readings reach the callback again only after another
            // AttachReadingChangedCallback.
            this.m_lastAccelReading = Vector3.Zero;
            this.m_isActive = false;
        }

        public void StopAndDispose()
        {
            if (this.m_accelSensor != null)
            {
                this.m_accelSensor.Stop();
                try
                {
                    // Only Dispose is guarded, so an exception from the Stop call above still
                    // propagates and skips the state reset below.
                    this.m_accelSensor.Dispose();
                }
                catch (Exception ex)
                {
                    Logger.Print(ex.Message);
                }
            }
            this.m_isActive = false;
            this.m_lastAccelReading = Vector3.Zero;
        }
    }
}
