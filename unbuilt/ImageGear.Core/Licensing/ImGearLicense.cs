/*
 * Drives an external licensing assembly through reflection, as a singleton created on first use of
 * Instance. The private constructor finds a directory holding that assembly, loads it, creates its
 * wrapper object by type name and runs start-up calls through Evaluate. Evaluate compares each
 * returned value with a success field on the result type and may throw. Any failure during
 * start-up releases the wrapper and leaves mInstance null, and from then on each forwarding call
 * reports false. Later calls pass usage, feature, exception and report signals to the wrapper
 * through CallMethod, which swallows every exception. Release arms OnProcessExit, which shuts the
 * wrapper down when the process ends.
 */
using ImageGear.Core;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Management;
using A;

namespace ImageGear.Core.Licensing
{
  /* *
   * Summary: 
   *  Create licensing information for ImageGear. 
   * */
  internal sealed class ImGearLicense
  {
    //-------------------------------------------------------------------------
    // private members
    private const int LICENSE_SOLUTIONS = 0x1;
    /// <summary>
    /// These constants are passed in fixed positions inside the constructor's start-up argument
    /// arrays.
    /// </summary>
    private const bool LICENSE_EVAL = false;
    private const bool START_ACTIVE = true;
    private const bool CLEANUP_ON_EXIT = true;
    private Assembly mAssembly;
    private Type mLicenseWrapperType;
    private Type mLicenseResultType;
    private object mInstance;
	/// <summary>
	/// Records which features have been requested and, for each one, the API names already tracked.
	/// Both RequestFeature overloads share it.
	/// </summary>
	private Dictionary<ImGearLicenseFeature, List<string>> mRequestsMap = new Dictionary<ImGearLicenseFeature, List<string>>();
	/// <summary>
	/// Holds the entry assembly titles that TrackEntryAssembly has already reported.
	/// </summary>
	private List<string> mRequestsList = new List<string>();

    /* *
     * Summary: 
     *  Constructor. 
     * */
    private ImGearLicense()
    {
      try
      {
        // GetAssemblyBinDirectory returns null when no candidate qualifies. Path.Combine then
        // throws, and the catch runs while mInstance is still null.
        String directory = GetAssemblyBinDirectory();
        string fullFileName = Path.Combine(directory, GetAssemblyFileName());
        mAssembly = Assembly.LoadFrom(fullFileName);

        // Passing true makes GetType throw when the type is missing, which ends start-up in the
        // catch.
        mLicenseWrapperType = mAssembly.GetType(UFB.B(11857), true);
        mLicenseResultType = mAssembly.GetType(UFB.B(11896), true);
        // The wrapper needs a constructor taking a bool and two strings; otherwise CreateInstance
        // throws.
        mInstance = Activator.CreateInstance(mLicenseWrapperType, START_ACTIVE, directory, UFB.B(11941));

        // Both branches call the same method, and three of the string arguments differ depending
        // on IsProductionMachine.
        if (this.IsProductionMachine())
        {
          // With aThrowException true, a returned value other than success throws into the catch.
          // A null result, from a missing method or a failed call, only yields false, and start-up
          // continues.
          bool result = Evaluate(mInstance, UFB.B(11966), new object[] { GetTempPath(), UFB.B(11991), UFB.B(12012), UFB.B(12037), LICENSE_SOLUTIONS, UFB.B(12070), LICENSE_EVAL, CLEANUP_ON_EXIT}, true);
        }
        else
        {
          bool result = Evaluate(mInstance, UFB.B(11966), new object[] { GetTempPath(), UFB.B(12135), UFB.B(12012), UFB.B(12156), LICENSE_SOLUTIONS, UFB.B(12189), LICENSE_EVAL, CLEANUP_ON_EXIT}, true);
        }

        // These two calls run in order after the first one. Either can throw through Evaluate and
        // end start-up.
        bool activeWrapper = Evaluate(mInstance, UFB.B(12254), new object[] { GetProductName() }, true);

        bool retVal = Evaluate(mInstance, UFB.B(12289), new object[] { ImGearVersion.VersionString }, true);

        // CheckTargetNetPresence can throw when its registry key is missing, and that exception
        // also lands in the catch below.
        if (CheckTargetNetPresence())
        {
          DisplayReport();
        }
        
      }
      catch (Exception)
      {
        if (this.mInstance != null)
        {
          // CallMethod swallows its own exceptions, so this cleanup cannot throw out of the
          // constructor.
          object retObj = CallMethod(this.mInstance, UFB.B(11394), null);
          this.mInstance = null;
        }
      }
    }
	
    /* *
     * Summary: 
     *  Retrieves the single instance of the licensing support. 
     * */
    public static ImGearLicense Instance
    {
      // Reading this property triggers InstanceHolder's static constructor, which runs the
      // licensing start-up exactly once.
      get { return InstanceHolder.Instance; }
    }

    /* *
     * Summary: 
     *  Call for licensing system to release control. 
     * */
    public bool Release()
    {
      // When mInstance is null, CallMethod catches the resulting exception and returns null, so
      // Release reports false and no handler is registered.
      bool result = Evaluate(mInstance, UFB.B(10982), null, false);
      if (result)
      {
        // Each successful Release adds one more handler. Handlers that run after the first find
        // mInstance null and do nothing.
        System.AppDomain.CurrentDomain.ProcessExit += new EventHandler(OnProcessExit);
      }
      return result;
    }

    public bool SignalCommunication()
    {
      if (this.mInstance != null)
      {
        return Evaluate(this.mInstance, UFB.B(10999), new object[] { false }, false);
      }
      return false;
    }

    public bool DisplayReport()
    {
      if (this.mInstance != null)
      {
          return Evaluate(this.mInstance, UFB.B(11008), null, false);
      }
      return false;
    }

    /* *
     * Summary: 
     *  Signals Communication with Licensing System. 
     * */
    public bool TrackUsage(string aProjectName, string aFileName)
    {
      if (this.mInstance != null)
      {
        // The third argument is always an empty string.
        return Evaluate(this.mInstance, UFB.B(11021), new object[] { aProjectName, aFileName, "" }, false);
      }
      return false;
    }

	/* *
	 * Summary: 
	 *  Signals Licensing System that a feature is being requested.
	 * */
	public bool RequestFeature(ImGearLicenseFeature aLicenseFeature)
	{
	    // The key is added before tracking, so a failed TrackUsage is not retried. The other
	    // overload also adds the key, so once a feature has been requested with an API name, this
	    // overload no longer tracks it.
	    if (!mRequestsMap.ContainsKey(aLicenseFeature))
	    {
			mRequestsMap.Add(aLicenseFeature, new List<string>());
			return TrackUsage(UFB.B(11042), aLicenseFeature.ToString());
		}
		return true;
	}
	
	/* *
	 * Summary: 
	 *  Signals Licensing System that a feature is being requested in a particular API.
	 * */
	public bool RequestFeature(ImGearLicenseFeature aLicenseFeature, string aImGearAPIName)
	{
	    if (!mRequestsMap.ContainsKey(aLicenseFeature))
	    {
			mRequestsMap.Add(aLicenseFeature, new List<string>());
		}
	    // Each distinct pair of feature and API name is tracked once, with API names matched as
	    // exact strings.
	    if (!mRequestsMap[aLicenseFeature].Contains(aImGearAPIName))
	    {
			mRequestsMap[aLicenseFeature].Add(aImGearAPIName);
			return TrackUsage(String.Format(UFB.B(11067), aLicenseFeature.ToString()), aImGearAPIName);
		}
		return true;
	}
	
	public bool TrackFeatureRequest(ImGearLicenseFeature aLicenseFeature, string aImGearAPIName)
	{
		// Unlike RequestFeature, this tracks every call, with no deduplication.
		return TrackUsage(String.Format(UFB.B(11067), aLicenseFeature.ToString()), aImGearAPIName);
	}

	/* *
	 * Summary: 
	 *  Signals Licensing System the current assembly name. 
	 * */
	public bool TrackEntryAssembly()
	{   
	    // GetEntryAssembly can return null, for example when the process was started from
	    // unmanaged code.
	    Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
        if (assembly == null)
            return false;
            
    try
    {
        Object[] attribs = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
        Object[] attriba = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
        Object[] attribt = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
        
        // If any of the three attributes is missing, nothing is reported and the method falls
        // through to return true.
        if (attribs.Length > 0 && attriba.Length > 0 && attribt.Length > 0)
        {
            String company = (attribs[0] as System.Reflection.AssemblyCompanyAttribute).Company;
            String product = (attriba[0] as System.Reflection.AssemblyProductAttribute).Product;
            String assemblyTitle = (attribt[0] as System.Reflection.AssemblyTitleAttribute).Title;
        
		    if (company.Contains(UFB.B(11100)))
		    {
		        if (product.Contains(UFB.B(11117)))
		        {
				    // Each assembly title is reported at most once per process.
				    if (product.Contains(UFB.B(11100)) && !mRequestsList.Contains(assemblyTitle))
				    {
				        mRequestsList.Add(assemblyTitle);
				        bool retVal = TrackUsage(UFB.B(11136), assemblyTitle);

						if (this.IsAssemblyFresh(assembly))
						{
				        	// Because of the && short-circuit, the second report is only sent
				        	// after the first succeeds, and the result is true only if both
				        	// succeed.
				        	retVal = retVal && TrackUsage(UFB.B(11159), assemblyTitle);
				        }
				        
				        return retVal;
			    	}
				}
			 }
		 }
	 } 
	 catch (System.Exception)
	 {
	     // Any exception here, such as one raised by a null attribute value, makes the method
	     // report false.
	     return false;
	 }
	
		// True also covers every case where nothing needed to be reported.
		return true;
	}

	private bool IsAssemblyFresh(Assembly aAssembly)
	{
		System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
	 	System.DateTime executingAssemblyWriteTime = System.IO.File.GetLastWriteTime(executingAssembly.Location);
	 	System.DateTime currentAssemblyWriteTime = System.IO.File.GetLastWriteTime(aAssembly.Location);

	 	// The entry assembly's write time minus this assembly's write time. TimeSpan.Days
	 	// truncates, so a difference of 1 day 23 hours gives 1 and still counts as fresh, while 2
	 	// days does not. An entry assembly older than this one gives a negative value and counts
	 	// as fresh.
	 	TimeSpan tspan = currentAssemblyWriteTime - executingAssemblyWriteTime;

    if (tspan.Days > 1)
        return false;

		return true;
	}
	
    /* *
     * Summary: 
     *  Signals Licensing System there was an unhandled exception . 
     * */
    public bool ReportException(Exception e)
    {
      if (this.mInstance != null)
      {
        try
        {
          // These defaults are replaced only when the exception provides the matching value.
          String module = UFB.B(8450);
          String method = UFB.B(8450);
          String stackTrace = UFB.B(8450);
          
          if (e.TargetSite != null)
		  {
		  	method = e.TargetSite.Name;
 		  	if (e.TargetSite.DeclaringType != null)
 		  	{
		  		module = e.TargetSite.DeclaringType.FullName;
		  	}
		  }
		  
		  if (e.StackTrace != null)
		  {
			stackTrace = e.StackTrace;
		  }

          // Without a throw flag, GetType returns null for a missing type. CreateInstance then
          // throws, and the catch reports false.
          Type exceptionReportType = mAssembly.GetType(UFB.B(11206));
          Object exceptionReport = Activator.CreateInstance(exceptionReportType, module, method, e.Message, stackTrace);

          return Evaluate(this.mInstance, UFB.B(11267), new object[] { exceptionReport, "" }, false);
        }
        catch (Exception)
        {
          return false;
        }
      }
      return false;
    }

    /* *
     * Summary: 
     *  Call method on member object. 
     * */
    private object CallMethod(object aObject, string aMethodName, object[] aParams)
    {
        try
        {
            // Exceptions from a null aObject, from GetMethod finding overloads, or from the
            // invoked method itself are all swallowed into a null result. Void methods also
            // produce null.
            MethodInfo mi = aObject.GetType().GetMethod(aMethodName);
            if (mi != null)
                return mi.Invoke(aObject, aParams);
        }
        catch (Exception)
        {
        }
      
        return null;
    }
    
    /* *
     * Summary: 
     *  Evaluate and determine if keys allow usage of license. 
     * */
    private bool Evaluate(object aObject, string aMethodName, object[] aParams, bool aThrowException = false)
    {
        object result = CallMethod(aObject, aMethodName, aParams);
      
      	if (result != null)
      	{
			// The success value is read from a static field on the result type. Object.Equals
			// compares the boxed values, so matching values count as success even when they are
			// different objects.
			object successValue = this.mLicenseResultType.GetField(UFB.B(11296)).GetValue(null);
			bool retVal = Object.Equals(result, successValue);

			// The method throws only when a value came back that is not success and the caller
			// asked for exceptions.
			if (!retVal && aThrowException)
				throw new System.Exception(UFB.B(11301) + aMethodName + UFB.B(11322));

			return retVal;
		}
		
		return false;
    }

    /* *
     * Summary: 
     *  Called on process exit. When called, will finalize and terminate 
     *  licensing system. 
     * */
    private void OnProcessExit(object sender, EventArgs e)
    {
        if (this.mInstance != null)
        {
            // Calls one method with argument 1, then the same release method the constructor's
            // failure path uses. Clearing mInstance makes any repeated handler do nothing.
            object retObj1 = CallMethod(this.mInstance, UFB.B(11379), new object[] { 1 });
            object retObj2 = CallMethod(this.mInstance, UFB.B(11394), null);
            this.mInstance = null;
        }
    }

	/* *
	 * Summary:
	 * 	Is the code currently running on a production machine. Creates 
	 *  the ability to behave differently on developer environments versus
	 *  release candidates.  
	 * */
	private bool IsProductionMachine()
	{
		try 
		{
  			// The initializer runs the checks in order before Contains looks for any true. An
  			// exception from any check, such as a DNS or management query failure, makes the whole
  			// result false.
  			List<bool> testVals = new List<bool>()
  			{
  				System.Environment.UserDomainName.ToLowerInvariant().StartsWith(UFB.B(11409)),
  				HasKnownNetworkAddress(),
  				ImGearVersion.Revision == 0,
  				MatchesKnownSystem()
  			};
 
 			return testVals.Contains(true);
 		}
 		catch (Exception)
 		{
 			return false;
 		}
	}

    /* *
     * Summary: 
     *  Determines if the system management property value contains one of 
     *  the known names. 
     * */
    private bool MatchesKnownSystem()
    {
      List<string> knownNames = new List<string> { UFB.B(11424), UFB.B(11437), UFB.B(11458) };
      string propertyValue = GetSystemPropertyValue();
      // Lowercases with the current culture and returns true if the value contains any of the
      // names.
      return knownNames.Find(name => propertyValue.ToLower().Contains(name)) != null;
    }

    /* *
     * Summary: 
     *  Reads a property value from the first system management instance 
     *  that provides it. 
     * */
    private string GetSystemPropertyValue()
    {
      ManagementClass managementClass = new ManagementClass(UFB.B(11477));
      ManagementObjectCollection instances = managementClass.GetInstances();
      // The property list comes from the class, so it is the same for every instance. The first
      // instance therefore decides the result. If its value is null, ToString throws, which
      // IsProductionMachine catches. With no instances, the result is an empty string.
      PropertyDataCollection properties = managementClass.Properties;

      foreach (ManagementObject instance in instances)
      {
        foreach (PropertyData property in properties)
        {
          if (property.Name == UFB.B(11518))
          {
            return instance.Properties[property.Name].Value.ToString();
          }
        }
      }
      return "";
    }

    /* *
     * Summary: 
     *  Determines if one of the local IPv4 addresses starts with a known prefix. 
     * */
    private bool HasKnownNetworkAddress()
    {
      string[] prefixes = new string[] { UFB.B(11529), UFB.B(11538) };
      // Resolves the local host's own addresses. Only IPv4 addresses are checked, by matching the
      // start of their dotted text form.
      IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());

      foreach (IPAddress address in hostEntry.AddressList)
      {
        if (address.AddressFamily == AddressFamily.InterNetwork)
        {
          foreach (string prefix in prefixes)
          {
            if (address.ToString().StartsWith(prefix))
            {
              return true;
            }
          }
        }
      }
      return false;
    }

    /* *
     * Summary: 
     *  Returns true if the registry value under the product key is not zero.
     * */
    private bool CheckTargetNetPresence()
    {
      // Registry.GetValue returns the default 0 when the value is absent, but null when the key
      // itself is missing, and the cast then throws. A stored value that is not an int throws
      // InvalidCastException.
      return (int)Registry.GetValue(LicenseRegistryKeyPath(), UFB.B(11547), 0) != 0;
    }
    
    /* *
     * Summary: 
     *  Builds and returns a string identifying ImageGear's product name.
     * */
    private string GetProductName()
    {
        string productName = ImGearVersion.ProductName;
        
        // The result is always one of two fixed values, chosen by a lowercase containment test on
        // the product name.
        if (!productName.ToLowerInvariant().Contains(UFB.B(11578)))
            return UFB.B(11591);
        else
            return UFB.B(11578);
    }
    
    /* *
     * Summary: 
     *  Provide the name of the licensing system assembly file. 
     * */
    private string GetAssemblyFileName()
    {
    	return UFB.B(11604);
    }

    /* *
     * Summary: 
     *  Provide the name of the root IG.NET registry key
     * */
    private string LicenseRegistryKeyPath()
    {
    	// The key path is built from the major version, so each major version reads its own key.
    	return String.Format(UFB.B(11649), ImGearVersion.Major);
    }

    /* *
     * Summary: 
     *  Returns the first existing directory of the temp path and the 
     *  registered installation path. 
     * */
    private string GetTempPath()
    {
		// The registry value is null when the key is missing. Directory.Exists(null) returns
		// false, and Find returns null when neither path exists.
		List<String> pathList = new List<string> { 
			System.IO.Path.GetTempPath(),
			(string) Registry.GetValue(LicenseRegistryKeyPath(), UFB.B(11762), (object)string.Empty)
		};

		return pathList.Find(System.IO.Directory.Exists);
    }

    /* *
     * Summary: 
     *  Determines if a directory contains the licensing system assembly. 
     * */
    private bool HasLicenseAssembly(string aDirectory)
    {
      bool hasLicenseFile = System.IO.File.Exists(Path.Combine(aDirectory, GetAssemblyFileName()));
      // IntPtr.Size is 4 in a 32-bit process, which selects UFB.B(11816).
      string subDirectoryName = (IntPtr.Size == 4) ? UFB.B(11816) : UFB.B(11775);
      bool hasSubDirectory = System.IO.File.Exists(Path.Combine(aDirectory, subDirectoryName));

      // A directory qualifies only when both paths pass File.Exists.
      return hasLicenseFile && hasSubDirectory;
    }

    /* *
     * Summary: 
     *  Determines directory to search for the licensing system assembly. 
     * */
    private String GetAssemblyBinDirectory()
    {
      List<String> candidateDirectories = new List<string>{
        System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), // working directory from assembly location
        System.IO.Directory.GetParent(new Uri(Assembly.GetExecutingAssembly().EscapedCodeBase).LocalPath).FullName, // working directory from escaped codebase
        (string) Registry.GetValue(LicenseRegistryKeyPath(), UFB.B(11762), (object)string.Empty) // registry entry for installation path
      };
      
      // Find stops at the first accepted directory, so the registry path is checked only when both
      // assembly-based paths fail. A null there makes Path.Combine throw, and that exception
      // reaches the constructor's catch.
      return candidateDirectories.Find(InspectPath);
    }

    /* *
     * Summary: 
     *  Method used to inspect a potential path. 
     * */
    private bool InspectPath(string aPotentialCandidate)
    {
      return HasLicenseAssembly(aPotentialCandidate);
    }

    private class InstanceHolder
    {
      internal static readonly ImGearLicense Instance;

      /// <summary>
      /// The runtime runs this explicit static constructor once, without races, on first access to
      /// Instance. That delays the licensing start-up until Instance is first read.
      /// </summary>
      static InstanceHolder()
      {
        Instance = new ImGearLicense();
      }
    }
  }
}
