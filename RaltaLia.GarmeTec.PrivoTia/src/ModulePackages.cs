namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Defines a class for packages loading of all emulation workstation
    /// This class can be overridden if packages can be activated / deactivated
    /// </summary>
    public abstract class ModulePackages
    {
        protected int activePackages;
        private int nbFunctionalities;

        /// <summary>
        /// Constructor
        /// </summary>
        public ModulePackages()
        {
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="packages">EMS packages for the workstation</param>
        public ModulePackages(int packages)
        {
            activePackages = packages;
        }

        /// <summary>
        /// Get or set the actives packages
        /// </summary>
        public int ActivePackages
        {
            get { return activePackages; }
            set { activePackages = value; }
        }

        /// <summary>
        /// Get or set the number of functional blocks for all the active packages
        /// </summary>
        public int NbFunctionalities
        {
            get { return nbFunctionalities; }
            set { nbFunctionalities = value; }
        }
    }
}
