/*
 * Holds one record as public mutable fields, with no checks on their values.
 */
using System;

namespace SDR_Offline_Tool
{
    class SdrInfo
    {
        public string Number;
        public string Name;
        public string Address;
        public DateTime Activation;
        public int Circle;
        public int Operator;

        /// <summary>
        /// Leaves each field at its default: strings null, Activation DateTime.MinValue, integers
        /// zero.
        /// </summary>
        public SdrInfo()
        {

        }
    }
}
