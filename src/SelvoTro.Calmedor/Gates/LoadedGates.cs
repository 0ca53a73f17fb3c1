namespace SelvoTro.Calmedor.Gates
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using SelvoTro.Calmedor.Properties;
    using SelvoTro.Calmedor.Zaz.Gates;

    /// <summary>
    ///   Contains the gates that were loaded by the <see cref="ApplicationLoading.Tasks.GatesTask" />.
    /// </summary>
    /// <remarks>
    ///   A gate can present itself in three different ways: as a load gate, as a save gate or both presentations.
    ///   A load gate responds only to the load gate methods (i.e. <see cref="IGate.CanLoad" />, <see cref="IGate.LoadCatalog()" />).
    ///   A save gate responds only to the save gate methods (i.e. <see cref="IGate.CanSave" />, <see cref="IGate.SaveCatalog()" />).
    /// </remarks>
    public class LoadedGates : ILoadedGates
    {
        /// <summary>
        /// Keys are gate names compared with the default case-sensitive string comparer, so "Xml"
        /// and "xml" are two distinct gates. Every key equals the Name of its gate.
        /// </summary>
        private readonly Dictionary<string, IGate> gatesByName;
        /// <summary>
        /// Either null or one of the values in gatesByName. The DefaultGate setter and Remove keep
        /// this true.
        /// </summary>
        private IGate defaultGate;

        /// <summary>
        ///   Gets the number of gates that are loaded
        /// </summary>
        public int GateCount
        {
            get { return gatesByName.Count; }
        }

        /// <summary>
        ///   Occurs when the default gate has been changed.
        /// </summary>
        public event EventHandler DefaultGateChanged;

        /// <summary>
        ///   Gets or sets the default gate which is used when a method should run without specifing the actual gate to call.
        /// </summary>
        /// <value>
        ///   The default gate. Could be null if no gate are loaded or if the null has been specifically set.
        /// </value>
        /// <exception cref="GateNotLoadedException">
        ///   Thrown when an attemp to set a DefaultGate is done without the gate
        ///   being previously loaded.
        /// </exception>
        public IGate DefaultGate
        {
            get { return defaultGate; }
            set
            {
                // Assigning the current value again, including null over null, raises no
                // DefaultGateChanged event.
                if (value == defaultGate)
                    return;

                // ContainsValue walks all stored gates, so this check costs time in proportion to
                // GateCount.
                if (value != null && gatesByName.ContainsValue(value) == false)
                    throw new GateNotLoadedException(value.Name);

                // The field is assigned before the event is raised, so handlers reading
                // DefaultGate see the new gate.
                defaultGate = value;
                OnDefaultGateChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnDefaultGateChanged(EventArgs e)
        {
            if (DefaultGateChanged != null)
                DefaultGateChanged(this, e);
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="LoadedGates" /> class.
        /// </summary>
        public LoadedGates()
        {
            gatesByName = new Dictionary<string, IGate>();
        }

        /// <summary>
        ///   Adds the specified gate to the gate's collection.
        /// </summary>
        public void Add(IGate gate)
        {
            if (gate == null)
                throw new ArgumentNullException("gate");

            // Null is checked on its own so it gets a different message from the empty-string case
            // below.
            if (gate.Name == null)
                throw new ArgumentException(GatesResources.InternalError_LoadedGates_NameIsNull, "gate");
            if (String.IsNullOrEmpty(gate.Name))
                throw new ArgumentException(GatesResources.InternalError_LoadedGates_NameIsEmptyString, "gate");

            if (gatesByName.ContainsKey(gate.Name))
                throw new GateAlreadyExistsException(gate.Name);

            gatesByName.Add(gate.Name, gate);
        }

        /// <summary>
        ///   Adds a range of gates to the gates collection.
        /// </summary>
        /// <param name="gates">The gates to be added.</param>
        /// <exception cref="GateAlreadyExistsException">
        ///   Thrown when one of the gates already exists in the this LoadedGate's
        ///   collection.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        ///   Thrown when the gates collection
        ///   is <see langowrd="null" />.
        /// </exception>
        public void AddRange(IEnumerable<IGate> gates)
        {
            if (gates == null)
                throw new ArgumentNullException("gates");

            // All gates are checked before any is added. If one check throws, the collection is
            // left exactly as it was.
            Dictionary<string, IGate> internalCollection = new Dictionary<string, IGate>();

            // Null entries are skipped silently instead of being rejected.
            foreach (IGate gate in gates.Where(gate => gate != null))
            {
                if (gate.Name == null)
                    throw new ArgumentException(GatesResources.InternalError_LoadedGates_NameIsNull, "gates");
                if (String.IsNullOrEmpty(gate.Name))
                    throw new ArgumentException(GatesResources.InternalError_LoadedGates_NameIsEmptyString, "gates");

                // A name repeated inside the input gives ArgumentException. A name that is already
                // loaded gives GateAlreadyExistsException below.
                if (internalCollection.ContainsKey(gate.Name))
                    throw new ArgumentException(String.Format(GatesResources.InternalError_LoadedGates_TwoGatesWithSameName, gate.Name), "gates");

                if (gatesByName.ContainsKey(gate.Name))
                    throw new GateAlreadyExistsException(gate.Name);

                internalCollection.Add(gate.Name, gate);
            }

            foreach (IGate gate in internalCollection.Values)
                gatesByName.Add(gate.Name, gate);
        }

        /// <summary>
        ///   Removes a specified gate from the gates collection.
        /// </summary>
        /// <param name="gate">The gate that should be removed.</param>
        /// <exception cref="ArgumentNullException">
        ///   Thrown when the gate parameter
        ///   is <see langword="null" />.
        /// </exception>
        public void Remove(IGate gate)
        {
            if (gate == null)
                throw new ArgumentNullException("gate");

            // An unknown name is ignored without an error.
            if (gatesByName.ContainsKey(gate.Name) == false)
                return;

            gatesByName.Remove(gate.Name);

            // The default is cleared through the property so that DefaultGateChanged is raised;
            // it is matched by name, as the stored gate was removed by name.
            if (defaultGate != null && defaultGate.Name == gate.Name)
                DefaultGate = null;
        }

        /// <summary>
        ///   Gets the <see cref="IGate"/> with the given name. The name is the one returned by the
        ///   <see cref="IGate.Name"/> property.
        /// </summary>
        public IGate this[string name]
        {
            get
            {
                // A null or unknown name gives null rather than an exception.
                if (name == null || gatesByName.ContainsKey(name) == false)
                    return null;

                return gatesByName[name];
            }
        }

        /// <summary>
        ///   Gets a copy of all the gates.
        /// </summary>
        /// <returns>An array with all the gates.</returns>
        public IGate[] GetAllGates()
        {
            // This is a snapshot array. Changing it does not affect the loaded gates, and its
            // order is the dictionary's enumeration order.
            IGate[] gates = new IGate[gatesByName.Count];
            gatesByName.Values.CopyTo(gates, 0);

            return gates;
        }

        /// <summary>
        ///   Gets all the gates which can load a file.
        /// </summary>
        /// <returns>All gates which can load a file</returns>
        public IGate[] GetImportGates()
        {
            // A new filtered array is built on each call. A gate that has both CanLoad and CanSave
            // appears in both lists.
            return gatesByName.Values.Where(gate => gate.CanLoad).ToArray();
        }

        /// <summary>
        ///   Gets all the gates which can save a file.
        /// </summary>
        /// <returns>All gates which can save a file</returns>
        public IGate[] GetExportGates()
        {
            return gatesByName.Values.Where(gate => gate.CanSave).ToArray();
        }

        /// <summary>
        ///   Gets all the gates, one by one. Used by the Linq extension.
        /// </summary>
        public IEnumerator<IGate> GetEnumerator()
        {
            // This enumerates the live values. Adding or removing a gate during enumeration makes
            // the enumerator throw InvalidOperationException.
            return gatesByName.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return gatesByName.Values.GetEnumerator();
        }
    }
}
