/*
 * Smooths and offsets device acceleration from Unity's Input.acceleration for static callers. The
 * x, y and z getters each advance one shared low-pass vector before returning a component, so
 * every read, not every frame, is a filter step, while the raw getters skip the filter. Caliberate
 * stores offsets that all six getters add, and every member checks Expired first, returning zero
 * or doing nothing once it is true.
 */
using System;
using UnityEngine;

namespace MimeVex
{
    public static class SELTETRAAccelerometer
    {
        private static float CaliberationX = 0.0f;
        private static float CaliberationY = 0.0f;
        private static float CaliberationZ = 0.0f;

        /// <summary>
        /// The ratio of these two widths is the filter factor, 0.01 / 0.1 = 0.1, so each step moves
        /// the filtered vector a tenth of the way toward the current reading.
        /// </summary>
        private static float AccelerometerUpdateInterval = 1.0f / 100.0f;
        private static float LowPassKernelWidthInSeconds = 1.0f / 10.0f;

        /// <summary>
        /// Shared by x, y and z, so reading all three in a row applies three Lerp steps to this one
        /// vector.
        /// </summary>
        private static Vector3 lowPassValue = Vector3.zero;

        private static DateTime EXPIRY_DATE = new DateTime(2015, 6, 1);

        public static float x
        {
            get
            {
                if (Expired)
                    return 0;
                float lowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
                lowPassValue = Vector3.Lerp(lowPassValue, Input.acceleration, lowPassFilterFactor);
                return lowPassValue.x + CaliberationX;
            }
        }

        public static float y
        {
            get
            {
                if (Expired)
                    return 0;
                float lowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
                lowPassValue = Vector3.Lerp(lowPassValue, Input.acceleration, lowPassFilterFactor);
                return lowPassValue.y + CaliberationY;
            }
        }

        public static float z
        {
            get
            {
                if (Expired)
                    return 0;
                float lowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
                lowPassValue = Vector3.Lerp(lowPassValue, Input.acceleration, lowPassFilterFactor);
                return lowPassValue.z + CaliberationZ;
            }
        }

        public static float rawX
        {
            get
            {
                if (Expired)
                    return 0;
                return Input.acceleration.x + CaliberationX;
            }
        }

        public static float rawY
        {
            get
            {
                if (Expired)
                    return 0;
                return Input.acceleration.y + CaliberationY;
            }
        }

        public static float rawZ
        {
            get
            {
                if (Expired)
                    return 0;
                return Input.acceleration.z + CaliberationZ;
            }
        }

        public static void Caliberate()
        {
            if (Expired)
                return;
            // Negating the current reading makes a later identical reading sum to zero: a reading
            // of 0.2 here gives an offset of -0.2.
            CaliberationX = -Input.acceleration.x;
            CaliberationY = -Input.acceleration.y;
            CaliberationZ = -Input.acceleration.z;
        }

        internal static bool Expired
        {
            get
            {
                // Checked against today's date on every call, and it logs each time it returns
                // true.
                if (EXPIRY_DATE < DateTime.Today)
                {
                    Debug.Log("DLL Expired.");
                    return true;
                }
                else return false;
            }
        }
    }
}
