using CALDARIO;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Circuits are read by id or by name through two CircuitGetDetails overloads.
    /// CircuitResetSequencing takes no arguments.
    /// </summary>
    public interface ICircuitDataProvider
    {
        /// <summary>
        /// Enumerate circuits.
        /// </summary>
        CircuitList EnumerateCircuits();

        /// <summary>
        /// Add a new circuit.
        /// </summary>
        int CircuitAdd(Circuit circuit);

        /// <summary>
        /// Update a circuit.
        /// </summary>
        void CircuitUpdate(Circuit circuit);

        /// <summary>
        /// Remove a circuit.
        /// </summary>
        void CircuitDelete(Circuit circuit);

        /// <summary>
        /// Get details of a circuit.
        /// </summary>
        Circuit CircuitGetDetails(int id);

        /// <summary>
        /// Get details of a circuit.
        /// </summary>
        Circuit CircuitGetDetails(string name);

        /// <summary>
        /// Reset the sequences of fixed circuits.
        /// </summary>
        void CircuitResetSequencing();
    }
}
