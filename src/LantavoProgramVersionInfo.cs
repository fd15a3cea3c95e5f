namespace De.Lantavo.Common {
  using System;
	using System.Reflection;
	using System.Runtime.Serialization;

  [DataContract]
	public class LantavoProgramVersionInfo {
    
    /// <summary>
    /// Constructor, usually called by data contract serializer.
    /// </summary>
    public LantavoProgramVersionInfo() {
      Id = -1;
      DisplayName = String.Empty;
      Version = new Version(0,0,0,1);
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="original">The original to project this instance from.</param>
    public LantavoProgramVersionInfo(LantavoProgramVersionInfo original) : this(){
      if (original == null) throw new ArgumentNullException("original");
      Id = original.Id;
      // Cloning throws NullReferenceException if the original's Version
      // property holds null.
      Version = (Version)original.Version.Clone();
      DisplayName = original.DisplayName;
    }

    /// <summary>
    /// Constructor which initilizes this instance from version information of assembly.
    /// </summary>
    /// <param name="mainAssembly">Assembly to read version info from.</param>
    public LantavoProgramVersionInfo(Assembly mainAssembly) : this() {
      if (mainAssembly == null) throw new ArgumentNullException("mainAssembly");

      try {
        var version = mainAssembly.GetName().Version;
        // Any failure while reading or rebuilding the version is traced and rethrown as
        // ArgumentException with the original exception as inner exception. One such failure is a
        // component that the four-part Version constructor rejects as negative.
        Version = new Version(version.Major,
                              version.Minor,
                              version.Build,
                              version.Revision);
      }
      catch (Exception exc) {
        LantavoTracer.TraceError("The assembly {0} cannot be used to determine a valid version.", mainAssembly.FullName);
        throw new ArgumentException("The assembly cannot be used to determine a valid version.", exc);
      }
    }

    /// <summary>
    /// Constructor which initilizes this instance from version information of assembly.
    /// </summary>
    /// <param name="programName">Name of program to initialize DisplayName with.</param>
    /// <param name="mainAssembly">Assembly to read version info from.</param>
    public LantavoProgramVersionInfo(string programName, Assembly mainAssembly) : this(mainAssembly) {
      // This runs after the assembly constructor has finished. A failed version read therefore
      // throws before DisplayName is assigned, and a null programName replaces the empty default.
      DisplayName = programName;
    }

    /// <summary>
    /// ID of program e.g. from application configurationa file. -1 if unknown.
    /// </summary>
    [DataMember]
		public int Id { get; set; }

    /// <summary>
    /// Readable program name for display in GUI.
    /// </summary>
    [DataMember]
		public string DisplayName { get; set; }

    /// <summary>
    /// Version of program.
    /// </summary>
    [DataMember]
		public Version Version { get; set; }
  }
}
