namespace Privevex.Noah.Modules
{
    public class NoahProperties
    {
        readonly Privevex.Noah.ClientIF.NoahProperties wrappee;

        int? maxBigBlobSize;
        int? maxSmallBlobSize;
        int? maxSetupBlobSize;
        bool? modulesCanSetPatient;

        /// <summary>
        /// Used when there is no wrapped object: the null wrappee makes the blob size getters skip
        /// their fallback, so they and ModulesCanSetPatient stay null.
        /// </summary>
        internal NoahProperties()
        {
            this.ServerVersion = new NoahVersion(0,0,0,0,null);
            this.ClientVersion = new NoahVersion(0,0,0,0,null);
        }

        internal NoahProperties(Privevex.Noah.ClientIF.NoahProperties np) 
        {
            wrappee = np;
            
            // These initializations are close to no-ops, so we just initialize them eagerly
            ServerVersion = new NoahVersion(np.ServerVersion.FileMajorPart,
                                            np.ServerVersion.FileMinorPart,
                                            np.ServerVersion.FileBuildPart,
                                            np.ServerVersion.FilePrivatePart,
                                            np.ServerVersion.PatchVersion);
            ClientVersion = new NoahVersion(np.ClientVersion.FileMajorPart,
                                            np.ClientVersion.FileMinorPart,
                                            np.ClientVersion.FileBuildPart,
                                            np.ClientVersion.FilePrivatePart,
                                            np.ClientVersion.PatchVersion);

            // When DatabaseBlobs is missing here, the three size fields stay null, and each getter
            // checks the wrapped object again on later reads.
            if (np.DatabaseBlobs != null)
            {
                MaxBigBlobSize    = np.DatabaseBlobs.PublicDataSize;
                MaxSmallBlobSize  = np.DatabaseBlobs.PrivateDataSize;
                MaxSetupBlobSize  = np.DatabaseBlobs.UserSetupSize;
            }
           
            ModulesCanSetPatient = np.ModulesCanSetPatient;
        }

        public NoahVersion ServerVersion { get; private set; }
        public NoahVersion ClientVersion { get; private set; }

        /// <summary>
        /// Returns the cached value, and while it is null, copies PublicDataSize from the wrapped
        /// object if that object and its DatabaseBlobs exist.
        /// </summary>
        public int? MaxBigBlobSize {
            get {
                if (maxBigBlobSize==null && wrappee?.DatabaseBlobs != null)
                    maxBigBlobSize=wrappee.DatabaseBlobs.PublicDataSize;
                return maxBigBlobSize;
            }
            private set { maxBigBlobSize = value; }
        }

        /// <summary>
        /// Same pattern as MaxBigBlobSize, using PrivateDataSize.
        /// </summary>
        public int? MaxSmallBlobSize { 
            get {
                if (maxSmallBlobSize==null && wrappee?.DatabaseBlobs != null)
                    maxSmallBlobSize=wrappee.DatabaseBlobs.PrivateDataSize;
                return maxSmallBlobSize;
            }
            private set { maxSmallBlobSize = value; }
        }

        /// <summary>
        /// Same pattern as MaxBigBlobSize, using UserSetupSize.
        /// </summary>
        public int? MaxSetupBlobSize {
            get {
                if (maxSetupBlobSize==null && wrappee?.DatabaseBlobs != null)
                    maxSetupBlobSize=wrappee.DatabaseBlobs.UserSetupSize;
                return maxSetupBlobSize;
            }
            private set { maxSetupBlobSize = value; }
        }

        /// <summary>
        /// Has no cache: each read goes straight to the wrapped object and returns null if that
        /// object or its DatabaseBlobs is null.
        /// </summary>
        public int? MaxManufacturerBlobSize {
            get {
                if (wrappee?.DatabaseBlobs==null)
                    return null;
                return wrappee.DatabaseBlobs.ManufacturerSetupSize;
            }
        }

        public bool? ModulesCanSetPatient {
            get { return modulesCanSetPatient; }
            private set { modulesCanSetPatient = value;}
        }

        static NoahProperties()
        {
            // Names the logger after the declaring type, found through reflection instead of a
            // hard-coded type name.
            log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        readonly static log4net.ILog log;

        /// <summary>
        /// Callers cannot change its values after creation because all setters are private, and
        /// only this assembly can create one because the constructor is internal.
        /// </summary>
        public class NoahVersion
        {
            internal NoahVersion (int fileMajorPart, int fileMinorPart, int fileBuildPart, int filePrivatePart, string patchVersion) 
            {
                this.FileMajorPart = fileMajorPart;
                this.FileMinorPart = fileMinorPart;
                this.FileBuildPart = fileBuildPart;
                this.FilePrivatePart = filePrivatePart;
                this.PatchVersion = patchVersion;
            }
            public int FileMajorPart { get; private set; }
            public int FileMinorPart { get; private set; }
            public int FileBuildPart { get; private set; }
            public int FilePrivatePart { get; private set; }
            public string PatchVersion { get; private set; }
        }

    }
}
