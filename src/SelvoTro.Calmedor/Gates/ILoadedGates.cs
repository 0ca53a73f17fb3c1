using System;
using System.Collections.Generic;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.Gates
{
    /// <summary>
    /// The list of loaded gates. It contains all the import and export gates.
    /// </summary>
    public interface ILoadedGates : IEnumerable<IGate>
    {
        int GateCount
        {
            get;
        }

        /// <summary>
        /// Gate used when the caller names none; changing it raises DefaultGateChanged.
        /// </summary>
        IGate DefaultGate
        {
            get;
            set;
        }

        event EventHandler DefaultGateChanged;

        /// <summary>
        /// Add a new gate to the list of loaded gates.
        /// </summary>
        /// <param name="gate">The gate to be added.</param>
        void Add(IGate gate);
        void AddRange(IEnumerable<IGate> gates);

        /// <summary>
        /// Remove the specified gate from the list of loaded gates.
        /// </summary>
        /// <param name="gate">The gate to be removed.</param>
        void Remove(IGate gate);

        /// <summary>
        /// Looks up a loaded gate by its name.
        /// </summary>
        IGate this[string name]
        {
            get;
        }
        
        /// <summary>
        /// Returns import and export gates together.
        /// </summary>
        IGate[] GetAllGates();

        /// <summary>
        /// Gets all gates that are can import data.
        /// </summary>
        /// <returns>An array of import gates.</returns>
        IGate[] GetImportGates();

        /// <summary>
        /// Gets all gates that are can export data.
        /// </summary>
        /// <returns>An array of export gates.</returns>
        IGate[] GetExportGates();
    }
}
