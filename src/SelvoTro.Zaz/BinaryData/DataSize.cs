using System;

namespace SelvoTro.Zaz.BinaryData
{
    /// <summary>
    /// This enumaration provides all the possible binary data measurement units.
    /// </summary>
    public enum DataMeasurementUnit
    {
        /// <summary>
        /// bytes (1 Byte = 8 bits).
        /// </summary>
        Bytes = 0,

        /// <summary>
        /// 1 KiloByte = 1024 bytes.
        /// </summary>
        KiloBytes,

        /// <summary>
        /// 1 MegaByte = 1024 KiloBytes.
        /// </summary>
        MegaBytes,

        /// <summary>
        /// 1 GigaByte = 1024 MegaBytes.
        /// </summary>
        GigaBytes
    }

    /// <summary>
    /// Provides a measurable data size as a number along with the measurement unit.
    /// </summary>
    public struct DataSize
    {
        /// <summary>
        /// A double keeps fractional results of conversion, such as 1.5 kB.
        /// </summary>
        private readonly double value;
        private readonly DataMeasurementUnit measurementUnit;

        /// <summary>
        /// The numeric value that represents the data size.
        /// </summary>
        public double Value
        {
            get { return value; }
        }

        /// <summary>
        /// The measurement unit of the data size.
        /// </summary>
        public DataMeasurementUnit MeasurementUnit
        {
            get { return measurementUnit; }
        }


        /// <summary>
        /// Initializes a new instance of the DataSize structure.
        /// </summary>
        /// <param name="value">The number representing the size. Must be non negative.</param>
        public DataSize(double value)
        {
            // Negative sizes are rejected; zero is allowed.
            if (value < 0)
                throw new ArgumentOutOfRangeException("value", "The value must be non negative number.");

            this.value = value;
            // A size given without a unit is always in bytes.
            this.measurementUnit = DataMeasurementUnit.Bytes;
        }

        /// <summary>
        /// Initializes a new instance of the DataSize structure, with the specified value as well as the measurement unit.
        /// </summary>
        /// <param name="value">The numeric value that represents the size of the data. Must be non negative.</param>
        /// <param name="measurementUnit">The measurement unit of the data size.</param>
        public DataSize(double value, DataMeasurementUnit measurementUnit)
        {
            if (value < 0)
                throw new ArgumentOutOfRangeException("value", "The value must be non negative number.");

            // An integer cast to the enum that names no member, such as (DataMeasurementUnit)7, is
            // rejected here.
            if (!Enum.IsDefined(typeof(DataMeasurementUnit), measurementUnit))
                throw new ArgumentOutOfRangeException("measurementUnit", "The specified measurement unit is not defined.");

            this.value = value;
            this.measurementUnit = measurementUnit;
        }


        /// <summary>
        /// Returns a 0 bytes data size.
        /// </summary>
        public static DataSize Zero
        {
            // default(DataSize) is also 0 bytes, because Bytes has the value 0.
            get { return new DataSize(0); }
        }

        /// <summary>
        /// Returns a copy of this data size, but represented in another measurement unit.
        /// </summary>
        /// <param name="targetUnit">The unit you need to covnert this size to.</param>
        /// <returns>A copy of this data size, but represented in another measurement unit.</returns>
        public DataSize ConvertTo(DataMeasurementUnit targetUnit)
        {
            // Goes through the checking constructor. A non-negative value stays non-negative after
            // conversion.
            return new DataSize(Convert(value, measurementUnit, targetUnit), targetUnit);
        }

        /// <summary>
        /// Converts a data size from an initial measurement unit to a target unit.
        /// </summary>
        /// <param name="value">The actual value to be converted.</param>
        /// <param name="initialUnit">The initial measurement unit.</param>
        /// <param name="targetUnit">The target measurement unit.</param>
        /// <returns>The converted value.</returns>
        public static double Convert(double value, DataMeasurementUnit initialUnit, DataMeasurementUnit targetUnit)
        {
            // Each step between units is a factor of 1024. Example: 1536 bytes to KiloBytes gives
            // 1.5, and 2 MegaBytes to Bytes gives 2097152.
            switch(initialUnit)
            {
                case DataMeasurementUnit.Bytes:
                    switch (targetUnit)
                    {
                        case DataMeasurementUnit.Bytes: return value;
                        case DataMeasurementUnit.KiloBytes: return value / 1024;
                        case DataMeasurementUnit.MegaBytes: return value / (1024 * 1024);
                        // 1024 * 1024 * 1024 is 1073741824 and is computed in int, which it still
                        // fits.
                        case DataMeasurementUnit.GigaBytes: return value / (1024 * 1024 * 1024);
                        // An undefined target unit leaves the value unchanged; the same holds for
                        // an undefined initial unit at the end.
                        default: return value;
                    }

                case DataMeasurementUnit.KiloBytes:
                    switch (targetUnit)
                    {
                        case DataMeasurementUnit.Bytes: return value * 1024;
                        case DataMeasurementUnit.KiloBytes: return value;
                        case DataMeasurementUnit.MegaBytes: return value / 1024;
                        case DataMeasurementUnit.GigaBytes: return value / (1024 * 1024);
                        default: return value;
                    }

                case DataMeasurementUnit.MegaBytes:
                    switch (targetUnit)
                    {
                        case DataMeasurementUnit.Bytes: return value * 1024 * 1024;
                        case DataMeasurementUnit.KiloBytes: return value * 1024;
                        case DataMeasurementUnit.MegaBytes: return value;
                        case DataMeasurementUnit.GigaBytes: return value / 1024;
                        default: return value;
                    }

                case DataMeasurementUnit.GigaBytes:
                    switch (targetUnit)
                    {
                        // The value is a double, so the product is computed in double and does not
                        // overflow int.
                        case DataMeasurementUnit.Bytes: return value * 1024 * 1024 * 1024;
                        case DataMeasurementUnit.KiloBytes: return value * 1024 * 1024;
                        case DataMeasurementUnit.MegaBytes: return value * 1024;
                        case DataMeasurementUnit.GigaBytes: return value;
                        default: return value;
                    }
            }

            return value;
        }

        /// <summary>
        /// An automatic unit conversion that determines the most appropriate unit to represent the specified size.
        /// For values above 999, a higher measurement unit is used.
        /// </summary>
        /// <param name="size">The DataSize which unit should be converted.</param>
        /// <returns>A new DataSize whose unit is the most appropriate one.</returns>
        public static DataSize AutoConvert(DataSize size)
        {
            // Normalizing to bytes first makes the result independent of the input unit. Example:
            // 1500000 bytes gives 1464.84 kB, then 1.43 MB.
            DataSize dataSize = size.ConvertTo(DataMeasurementUnit.Bytes);
            // The threshold is 1000 while the factor is 1024, so 1000 to 1023 bytes show as 0.98
            // to 1 kB.
            if (dataSize.value >= 1000)
                dataSize = dataSize.ConvertTo(DataMeasurementUnit.KiloBytes);
            if (dataSize.value >= 1000)
                dataSize = dataSize.ConvertTo(DataMeasurementUnit.MegaBytes);
            // GigaBytes is the largest unit, so bigger sizes stay in GB, for example 5000 GB.
            if (dataSize.value >= 1000)
                dataSize = dataSize.ConvertTo(DataMeasurementUnit.GigaBytes);
            return dataSize;
        }


        public override string ToString()
        {
            // At most two decimals, with trailing zeros dropped, such as "1.5 kB". The decimal
            // separator follows the current culture.
            return ToString("0.##");
        }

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
                default:
                    return value.ToString(format);
            }
        }

        public override bool Equals(object obj)
        {
            return obj != null && (obj is DataSize) && Equals((DataSize) obj);
        }

        public bool Equals(DataSize size)
        {
            // Equality compares byte counts, so 1 kB equals 1024 B. The doubles are compared
            // exactly after conversion.
            double value = Convert(this.value, measurementUnit, DataMeasurementUnit.Bytes);
            double sizeValue = Convert(size.value, size.measurementUnit, DataMeasurementUnit.Bytes);

            return value == sizeValue;
        }

        public override int GetHashCode()
        {
            // Hashing the byte count gives equal sizes in different units the same hash.
            return Convert(value, measurementUnit, DataMeasurementUnit.Bytes).GetHashCode();
        }

        public static bool operator ==(DataSize a, DataSize b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(DataSize a, DataSize b)
        {
            return !a.Equals(b);
        }
    }
}
