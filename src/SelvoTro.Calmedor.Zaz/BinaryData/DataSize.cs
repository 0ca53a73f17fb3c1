/*
 * Represents a non-negative amount of data as a number paired with a unit, converting between
 * bytes, kilobytes, megabytes and gigabytes with a factor of 1024 per step. Convert holds all the
 * unit arithmetic. ConvertTo, AutoConvert, equality, hashing and ordering all go through it, and
 * the last three reduce both sides to bytes so that sizes in different units compare by amount.
 * Instances are immutable, and every conversion builds a new value through a constructor, which
 * re-checks the sign and unit. ToString renders the stored number with a unit suffix.
 */
using System;
using SelvoTro.Calmedor.Zaz.Properties;

namespace SelvoTro.Calmedor.Zaz.BinaryData
{
    public struct DataSize : IComparable, IComparable<DataSize>
    {
        /// <summary>
        /// The amount is expressed in measurementUnit, and a constructor rejects negatives. The
        /// same amount can be stored in different units, so compare through bytes rather than this
        /// field alone.
        /// </summary>
        private readonly double value;
        public double Value
        {
            get
            {
                return value;
            }
        }

        private readonly DataMeasurementUnit measurementUnit;
        public DataMeasurementUnit MeasurementUnit
        {
            get
            {
                return measurementUnit;
            }
        }

        /// <summary>
        /// Always records the value in bytes, and only the sign is checked here.
        /// </summary>
        public DataSize(double value)
        {
            if (value < 0)
            {
                throw new ArgumentOutOfRangeException("value", Resources.DataSize_InternalError_ValueNotNegative);
            }

            this.value = value;
            measurementUnit = DataMeasurementUnit.Bytes;
        }

        public DataSize(double value, DataMeasurementUnit measurementUnit)
        {
            if (value < 0)
            {
                throw new ArgumentOutOfRangeException("value", Resources.DataSize_InternalError_ValueNotNegative);
            }

            // Rejects numeric casts that match no named enum member, so Convert and ToString
            // receive a known unit from this path.
            if (!Enum.IsDefined(typeof(DataMeasurementUnit), measurementUnit))
            {
                throw new ArgumentOutOfRangeException("measurementUnit", Resources.DataSize_InternalError_InvalidMeasurementUnit);
            }

            this.value = value;
            this.measurementUnit = measurementUnit;
        }

        /// <summary>
        /// Builds a fresh zero-byte instance on each access.
        /// </summary>
        public static DataSize Zero
        {
            get
            {
                return new DataSize(0);
            }
        }

        #region Methods - Convert, AutoConvert

        public DataSize ConvertTo(DataMeasurementUnit targetUnit)
        {
            double convertedValue = Convert(value, measurementUnit, targetUnit);
            return new DataSize(convertedValue, targetUnit);
        }

        /// <summary>
        /// Scales by 1024 for each step between units, multiplying toward bytes and dividing toward
        /// gigabytes. For example, 2 MB to Bytes gives 2 * 1024 * 1024 = 2,097,152, and 3072 kB to
        /// MegaBytes gives 3.
        /// </summary>
        public static double Convert(double value, DataMeasurementUnit initialUnit, DataMeasurementUnit targetUnit)
        {
            switch (initialUnit)
            {
                case DataMeasurementUnit.Bytes:
                    switch (targetUnit)
                    {
                        case DataMeasurementUnit.Bytes:
                            return value;
                        case DataMeasurementUnit.KiloBytes:
                            return value / 1024.0;
                        case DataMeasurementUnit.MegaBytes:
                            return value / (1024.0 * 1024.0);
                        case DataMeasurementUnit.GigaBytes:
                            return value / (1024.0 * 1024.0 * 1024.0);
                    }
                    break;

                case DataMeasurementUnit.KiloBytes:
                    switch (targetUnit)
                    {
                        case DataMeasurementUnit.Bytes:
                            return value * 1024.0;
                        case DataMeasurementUnit.KiloBytes:
                            return value;
                        case DataMeasurementUnit.MegaBytes:
                            return value / 1024.0;
                        case DataMeasurementUnit.GigaBytes:
                            return value / (1024.0 * 1024.0);
                    }
                    break;

                case DataMeasurementUnit.MegaBytes:
                    switch (targetUnit)
                    {
                        case DataMeasurementUnit.Bytes:
                            return value * 1024.0 * 1024.0;
                        case DataMeasurementUnit.KiloBytes:
                            return value * 1024.0;
                        case DataMeasurementUnit.MegaBytes:
                            return value;
                        case DataMeasurementUnit.GigaBytes:
                            return value / 1024.0;
                    }
                    break;

                case DataMeasurementUnit.GigaBytes:
                    switch (targetUnit)
                    {
                        case DataMeasurementUnit.Bytes:
                            return value * 1024.0 * 1024.0 * 1024.0;
                        case DataMeasurementUnit.KiloBytes:
                            return value * 1024.0 * 1024.0;
                        case DataMeasurementUnit.MegaBytes:
                            return value * 1024.0;
                        case DataMeasurementUnit.GigaBytes:
                            return value;
                    }
                    break;
            }

            // Reached when either unit matches no case, leaving the value unchanged.
            return value;
        }

        /// <summary>
        /// Normalises to bytes first, then climbs one unit at a time while the number is at least
        /// 1000, and stops at gigabytes however large it stays. The threshold is 1000 but the
        /// factor is 1024, so 1000 B becomes 0.9765625 kB. Likewise, 1,500,000 B becomes 1464.84375
        /// kB and then about 1.43 MB.
        /// </summary>
        public static DataSize AutoConvert(DataSize size)
        {
            DataSize convertedDataSize = size.ConvertTo(DataMeasurementUnit.Bytes);

            if (convertedDataSize.value >= 1000)
            {
                convertedDataSize = convertedDataSize.ConvertTo(DataMeasurementUnit.KiloBytes);
            }

            if (convertedDataSize.value >= 1000)
            {
                convertedDataSize = convertedDataSize.ConvertTo(DataMeasurementUnit.MegaBytes);
            }

            if (convertedDataSize.value >= 1000)
            {
                convertedDataSize = convertedDataSize.ConvertTo(DataMeasurementUnit.GigaBytes);
            }

            return convertedDataSize;
        }

        #endregion

        #region Methods - Print

        /// <summary>
        /// Shows at most two decimal places, so 1.4305 MB prints as 1.43 MB.
        /// </summary>
        public override string ToString()
        {
            return ToString("0.##");
        }

        /// <summary>
        /// The format goes to double.ToString, which uses the current culture, so the decimal
        /// separator can vary. The suffix comes from the stored unit, and no conversion happens
        /// here.
        /// </summary>
        public string ToString(string format)
        {
            switch (MeasurementUnit)
            {
                case DataMeasurementUnit.Bytes:
                    return value.ToString(format) + " B";

                case DataMeasurementUnit.KiloBytes:
                    return value.ToString(format) + " kB";

                case DataMeasurementUnit.MegaBytes:
                    return value.ToString(format) + " MB";

                case DataMeasurementUnit.GigaBytes:
                    return value.ToString(format) + " GB";
            }

            // A unit outside the four cases prints the bare number without a suffix.
            return value.ToString(format);
        }

        #endregion

        #region Methods - Equals

        public override bool Equals(object obj)
        {
            return obj is DataSize && Equals((DataSize)obj);
        }

        /// <summary>
        /// Compares the byte amounts with exact double equality, so 1 kB equals 1024 B even though
        /// their stored values and units differ.
        /// </summary>
        public bool Equals(DataSize size)
        {
            double thisValue = Convert(value, measurementUnit, DataMeasurementUnit.Bytes);
            double otherValue = Convert(size.value, size.measurementUnit, DataMeasurementUnit.Bytes);

            return thisValue == otherValue;
        }

        /// <summary>
        /// Hashes the byte amount, matching Equals so that equal sizes in different units hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            double valueInBytes = Convert(value, measurementUnit, DataMeasurementUnit.Bytes);
            return valueInBytes.GetHashCode();
        }

        public static bool operator ==(DataSize a, DataSize b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(DataSize a, DataSize b)
        {
            return !a.Equals(b);
        }

        #endregion

        #region Methods - CompareTo

        /// <summary>
        /// Any argument that is not a DataSize, null included, raises ArgumentException instead of
        /// being ordered.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is DataSize)
            {
                return CompareTo((DataSize)obj);
            }

            throw new ArgumentException(Resources.DataSize_InternalError_ParameterIsNotDataSize, "obj");
        }

        /// <summary>
        /// Orders by byte amount, so 1 GB sorts after 1000 MB.
        /// </summary>
        public int CompareTo(DataSize dataSize)
        {
            double thisValue = Convert(value, measurementUnit, DataMeasurementUnit.Bytes);
            double otherValue = Convert(dataSize.value, dataSize.measurementUnit, DataMeasurementUnit.Bytes);

            return thisValue.CompareTo(otherValue);
        }

        #endregion
    }
}
