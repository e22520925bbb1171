/*
 * Decides whether library features are licensed. A license key comes either from the local-machine
 * registry or from a custom string. It is decoded and parsed into per-platform feature tables plus
 * a postfix program of function calls, and a small stack machine runs that program. The program's
 * functions test license type, version range, expiry, machine, deployment ids, solution name and
 * hash. Callers set the solution name, deployment ids or custom key, queue features through WB,
 * then call XB to check every queued feature at once. The parsed program, feature groups and
 * licensed and pending lists are shared state, guarded by one mutex in the public methods and
 * reparsed only when the key's CRC-32 changes.
 */
namespace A
{
    using ImageGear.Core;
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.Management;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;

    internal sealed class FCB
    {
        /// <summary>
        /// Features queued by QueueFeature and waiting for the next XB check, each the byte string
        /// of a feature's decimal number; a feature already pending is not added again.
        /// </summary>
        private ArrayList pendingFeatures = new ArrayList();
        /// <summary>
        /// Features that passed their latest XB check. QueueFeature tests a new request against
        /// these entries with IsExcluded and IsIncluded to decide whether it needs checking again.
        /// </summary>
        private ArrayList licensedFeatures = new ArrayList();
        /// <summary>
        /// Postfix token list filled by the parser through Emit and run by Evaluate: a call's
        /// arguments, then its argument count, then its name, with each &amp; or | after both of
        /// its operands.
        /// </summary>
        private ArrayList program = new ArrayList();
        /// <summary>
        /// One FeatureGroup per distinct platform literal in the license's feature table. AddGroup
        /// hands out indexes into this list, so entries are only appended or cleared all at once.
        /// </summary>
        private ArrayList featureGroups = new ArrayList();
        /// <summary>
        /// Name-to-handler table filled in the constructor; Evaluate uses the first entry whose
        /// name equals the called identifier.
        /// </summary>
        private ArrayList functions = new ArrayList();
        /// <summary>
        /// Scratch that ParseVersion fills with the first 50 bytes of the version literal before
        /// turning it into text.
        /// </summary>
        private byte[] versionBuffer = new byte[50];
        /// <summary>
        /// Size of every tokenizer buffer; readers stop at 254 characters, which leaves room for
        /// the terminating zero.
        /// </summary>
        private const int MaxTokenLength = 0xff;
        /// <summary>
        /// Guards the shared lists and settings. The public methods take it, and the private
        /// helpers run while a caller holds it.
        /// </summary>
        private Mutex syncMutex = new Mutex();
        /// <summary>
        /// Sets product identity and the default solution name, then registers the functions a
        /// license program may call. Evaluate compares names with EqualStrings, so an identifier
        /// must equal a whole registered name.
        /// </summary>
        public FCB()
        {
            this.Initialize(this.ProductCode, this.ProductPlatform, ImGearVersion.Major, ImGearVersion.Minor);
            this.functions.Add(new FunctionEntry(UFB.B(0x4e7e), new LicenseFunction(this.CheckLicenseType)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4e83), new LicenseFunction(this.StoreLicenseeData)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4e88), new LicenseFunction(this.CheckVersionRange)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4e8d), new LicenseFunction(this.CheckExpiration)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4e94), new LicenseFunction(this.CheckEvaluation)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4e9b), new LicenseFunction(this.CheckUnsupported1)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4ea2), new LicenseFunction(this.CheckDeployment)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4ea7), new LicenseFunction(this.CheckUnsupported2)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4eae), new LicenseFunction(this.CheckMachine)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4eb5), new LicenseFunction(this.CheckUnsupported3)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4ebc), new LicenseFunction(this.CheckUnsupported4)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4ec3), new LicenseFunction(this.CheckUnsupported5)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4eca), new LicenseFunction(this.CheckSolutionName)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4ee1), new LicenseFunction(this.CheckLicenseHash)));
            this.functions.Add(new FunctionEntry(UFB.B(0x47ff), new LicenseFunction(this.CheckCustomLicense)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4ef0), new LicenseFunction(this.Accept)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4ef7), new LicenseFunction(this.StoreAttributes)));
            this.functions.Add(new FunctionEntry(UFB.B(0x4f12), new LicenseFunction(this.StoreText)));
        }

        /// <summary>
        /// Checks every queued feature against the current key and moves the results into
        /// licensedFeatures. The queue is emptied as it goes, so each queued feature is checked
        /// once per call.
        /// </summary>
        public bool XB()
        {
            this.syncMutex.WaitOne();
            int index = 0;
            int count = this.pendingFeatures.Count;
            byte[] feature = null;
            bool flag = true;
            int licensedCount = 0;
            byte[] key = null;
            // A solution name is needed to build the registry path; the mutex is released before
            // NOT_LICENSED is reported so it is not left held.
            if ((this.solutionName == null) || (this.solutionName == string.Empty))
            {
                this.syncMutex.ReleaseMutex();
                ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(0x45ab));
            }
            if (count > 0)
            {
                // The key is read only when something is queued; with an empty queue XB reads
                // neither the registry nor the custom key and returns true.
                key = this.ReadLicenseKey();
            }
            // Walks the queue from its end so that RemoveAt never shifts an entry still to be
            // visited; for example queue [A, B] checks B and then A.
            for (; count > 0; count--)
            {
                feature = (byte[])this.pendingFeatures[count - 1];
                this.pendingFeatures.RemoveAt(count - 1);
                flag = this.CheckFeature(key, this.ProductPlatform, feature);
                licensedCount = this.licensedFeatures.Count;
                // Searches licensedFeatures for the feature; index ends equal to licensedCount
                // when it is absent.
                for (index = 0; index < licensedCount; index++)
                {
                    byte[] array = (byte[])this.licensedFeatures[index];
                    if (EqualStrings(array, 0, feature, 0))
                    {
                        break;
                    }
                }
                // A pass adds the feature once and a failure removes an earlier pass, so
                // licensedFeatures holds only features whose latest check passed.
                if (flag)
                {
                    if (index >= licensedCount)
                    {
                        this.licensedFeatures.Add(feature);
                    }
                    continue;
                }
                if (index < licensedCount)
                {
                    this.licensedFeatures.RemoveAt(index);
                }
            }
            this.syncMutex.ReleaseMutex();
            // flag holds the result of the last feature checked, the one first queued at position
            // 0; for example queue [A, B] with B passing and A failing returns false.
            return flag;
        }

        /// <summary>
        /// Returns a one-character string holding the null character, whatever A is.
        /// </summary>
        public string YB(string A)
        {
            return new string('\0', 1);
        }
        /// <summary>
        /// Platform that XB passes to CheckFeature, also accepted by MatchesPlatform and as a
        /// prefix in CheckMachine.
        /// </summary>
        private byte[] ProductPlatform
        {
            get
            {
                return this.productPlatform;
            }
        }
        /// <summary>
        /// Gives platform64 in a 64-bit process (IntPtr.Size of 8) and platform32 otherwise.
        /// ReadLicenseKey tries it when no key is stored under the product platform.
        /// </summary>
        private byte[] RuntimePlatform
        {
            get
            {
                if (IntPtr.Size == 8)
                {
                    return this.platform64;
                }
                return this.platform32;
            }
        }
        /// <summary>
        /// Stored as productId and required as the first character of CheckLicenseType's first
        /// argument.
        /// </summary>
        private char ProductCode
        {
            get
            {
                return '5';
            }
        }
        /// <summary>
        /// License type set when a license program calls CheckLicenseType; it holds its default
        /// value until such a program has run.
        /// </summary>
        public MBB RB
        {
            get
            {
                return this.licenseType;
            }
        }
        /// <summary>
        /// True only for a non-null, non-empty custom license. ReadLicenseKey then skips the
        /// registry, and Evaluate turns a true result false unless customCheck was set.
        /// </summary>
        private bool HasCustomLicense
        {
            get
            {
                if (this.customLicense != null)
                {
                    return (this.customLicense != string.Empty);
                }
                return false;
            }
        }
        /// <summary>
        /// Replaces the custom license key; an unchanged value does nothing. On a change, NB.Q() is
        /// called and NB dropped when NB.O() returns true, and Reset clears the parsed program, the
        /// groups and both feature lists, so features must be queued again before XB.
        /// </summary>
        public void TB(string A)
        {
            this.syncMutex.WaitOne();
            if (this.customLicense != A)
            {
                this.customLicense = A;
                if ((this.NB != null) && this.NB.O())
                {
                    this.NB.Q();
                    this.NB = null;
                }
                this.Reset();
            }
            this.syncMutex.ReleaseMutex();
        }
        /// <summary>
        /// Stores the four ids that CheckDeployment compares with its four arguments when
        /// licenseType is MBB.C.
        /// </summary>
        public void UB(uint A, uint B, uint C, uint D)
        {
            this.syncMutex.WaitOne();
            this.deploymentId1 = A;
            this.deploymentId2 = B;
            this.deploymentId3 = C;
            this.deploymentId4 = D;
            this.syncMutex.ReleaseMutex();
        }
        /// <summary>
        /// Sets the solution name that ReadLicenseKey puts in the registry path and that
        /// CheckSolutionName and CheckEvaluation compare against; XB reports NOT_LICENSED while it
        /// is null or empty.
        /// </summary>
        public void VB(string A)
        {
            this.syncMutex.WaitOne();
            this.solutionName = A;
            this.syncMutex.ReleaseMutex();
        }
        /// <summary>
        /// Queues a feature by its enum number written as decimal text, so a value of 12 becomes
        /// the bytes of "12". B is the percentage QueueFeature uses to decide whether an already
        /// licensed feature is checked again.
        /// </summary>
        public void WB(ImGearLicenseFeature A, int B)
        {
            this.syncMutex.WaitOne();
            this.QueueFeature(LBB.A(((int)A).ToString()), B);
            this.syncMutex.ReleaseMutex();
        }
        /// <summary>
        /// Records the product code, platform and version used in the registry value name and by
        /// CheckVersionRange, then sets the default solution name through VB.
        /// </summary>
        private void Initialize(char productCode, byte[] platform, int major, int minor)
        {
            this.productId = productCode;
            this.platformId = platform;
            this.majorVersion = major;
            this.minorVersion = minor;
            this.VB(UFB.B(11100));
        }
        /// <summary>
        /// Returns the key as one byte per character. Each char keeps only its low 8 bits, so
        /// characters above 255 change, and the array has no terminating zero of its own.
        /// </summary>
        private byte[] ReadLicenseKey()
        {
            string license = string.Empty;
            char[] chars;
            byte[] bytes;
            if (!this.HasCustomLicense)
            {
                // Registry key path, formatted with the solution name and read under
                // HKEY_LOCAL_MACHINE.
                string path = string.Format(UFB.B(17932), this.solutionName);
                // Value name built from product code, product platform text and major version. A
                // miss retries with the runtime platform, so a key stored for the current process
                // width is also found.
                string valueName = string.Format(UFB.B(17995), this.productId, LBB.E(this.platformId), this.majorVersion);
                license = RegistryHelper.ReadLocalMachine(path, valueName);
                if (license == null)
                {
                    valueName = string.Format(UFB.B(17995), this.productId, LBB.E(this.RuntimePlatform), this.majorVersion);
                    license = RegistryHelper.ReadLocalMachine(path, valueName);
                }
                // Neither value exists: NOT_LICENSED is reported with the path and the last value
                // name tried.
                if (license == null)
                {
                    ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, string.Format(UFB.B(18018), path, valueName));
                }
            }
            else
            {
                license = this.customLicense;
            }
            chars = license.ToCharArray();
            bytes = new byte[chars.Length];
            for (int i = 0; i < chars.Length; i++)
            {
                bytes[i] = (byte)chars[i];
            }
            return bytes;
        }
        /// <summary>
        /// Decides whether a feature needs checking by XB. A feature already covered by
        /// licensedFeatures (nothing excludes it and some entry includes it) is skipped at
        /// percentage 0 and always queued at 100. Otherwise it is queued when a draw from 0 to 99
        /// is at most the percentage, so percentage 10 queues on draws 0 through 10. A feature that
        /// is not covered is always queued.
        /// </summary>
        private void QueueFeature(byte[] feature, int percentage)
        {
            bool flag = true;
            // Start value above every draw; whenever the percentage test decides the outcome, a
            // draw has replaced it.
            int sample = 0x65;
            IEnumerator enumerator = this.licensedFeatures.GetEnumerator();
            while (enumerator.MoveNext())
            {
                byte[] current = (byte[])enumerator.Current;
                if (this.IsExcluded(feature, current))
                {
                    flag = false;
                    break;
                }
            }
            // Inclusion is checked only when nothing excluded the feature, so an exclusion wins
            // over any inclusion.
            if (flag)
            {
                flag = false;
                IEnumerator enumerator2 = this.licensedFeatures.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    byte[] entry = (byte[])enumerator2.Current;
                    if (this.IsIncluded(feature, entry))
                    {
                        flag = true;
                        break;
                    }
                }
            }
            if ((percentage == 0) && flag)
            {
                return;
            }
            if ((percentage != 100) && flag)
            {
                Random random = new Random();
                // Next(100) gives a value from 0 to 99.
                sample = random.Next(100);
            }
            // An uncovered feature or percentage 100 queues unconditionally; otherwise the draw
            // decides.
            if ((percentage == 100) || (sample <= percentage) || !flag)
            {
                bool queued = false;
                IEnumerator enumerator3 = this.pendingFeatures.GetEnumerator();
                while (enumerator3.MoveNext())
                {
                    byte[] pending = (byte[])enumerator3.Current;
                    if (EqualStrings(feature, 0, pending, 0))
                    {
                        queued = true;
                        break;
                    }
                }
                if (!queued)
                {
                    this.pendingFeatures.Add(feature);
                }
            }
        }
        /// <summary>
        /// An entry excludes a feature when it is the text of int.MinValue, which excludes every
        /// feature, or when it is '-' followed by exactly the feature text. For example, entry
        /// "-12" excludes feature "12" but not "123".
        /// </summary>
        private bool IsExcluded(byte[] feature, byte[] entry)
        {
            if (EqualStrings(entry, 0, LBB.A(int.MinValue.ToString()), 0))
            {
                return true;
            }
            if ((entry[0] == 0x2d) && EqualStrings(feature, 0, entry, 1))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// An entry includes a feature when it equals the feature text, or when it is "0", which
        /// includes every feature; both "12" and "0" include "12".
        /// </summary>
        private bool IsIncluded(byte[] feature, byte[] entry)
        {
            if (EqualStrings(feature, 0, entry, 0))
            {
                return true;
            }
            if (EqualStrings(entry, 0, LBB.A(0.ToString()), 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A group applies when its platform equals the requested platform or any of the product,
        /// runtime or generic platforms, so groups for those three take part whatever platform is
        /// passed.
        /// </summary>
        private bool MatchesPlatform(byte[] platform, byte[] entry)
        {
            if (EqualStrings(platform, 0, entry, 0)) return true;
            if (EqualStrings(entry, 0, this.ProductPlatform, 0)) return true;
            if (EqualStrings(entry, 0, this.RuntimePlatform, 0)) return true;
            if (EqualStrings(entry, 0, this.genericPlatform, 0)) return true;
            return false;
        }
        /// <summary>
        /// Checks one feature against the key, parsing the key first when it differs from the last
        /// one that parsed. The feature must be included by a group whose platform matches, must
        /// not be excluded by any such group, and the license program must evaluate to true.
        /// </summary>
        private bool CheckFeature(byte[] key, byte[] platform, byte[] feature)
        {
            // The CRC-32 of the key detects a changed key. A parse that fails leaves the stored
            // checksum unchanged, so the same key is parsed again on the next call.
            uint checksum = Crc32.Compute(key);
            if (checksum != this.licenseChecksum)
            {
                // Clears the old program and groups first, because parsing appends to them.
                this.Reset();
                this.licenseValid = this.ParseLicense(key, 0);
                if (this.licenseValid)
                {
                    this.licenseChecksum = checksum;
                }
            }
            // Every matching group is scanned for exclusions before any inclusion is considered,
            // so "-feature" in one group overrides an include in another.
            if (this.licenseValid)
            {
                IEnumerator enumerator = this.featureGroups.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    FeatureGroup current = (FeatureGroup)enumerator.Current;
                    if (this.MatchesPlatform(platform, current.Platform))
                    {
                        IEnumerator enumerator2 = current.Features.GetEnumerator();
                        while (enumerator2.MoveNext())
                        {
                            byte[] entry = (byte[])enumerator2.Current;
                            if (this.IsExcluded(feature, entry))
                            {
                                return false;
                            }
                        }
                    }
                }
                IEnumerator enumerator3 = this.featureGroups.GetEnumerator();
                while (enumerator3.MoveNext())
                {
                    FeatureGroup group = (FeatureGroup)enumerator3.Current;
                    if (this.MatchesPlatform(platform, group.Platform))
                    {
                        IEnumerator enumerator4 = group.Features.GetEnumerator();
                        while (enumerator4.MoveNext())
                        {
                            byte[] entry = (byte[])enumerator4.Current;
                            if (this.IsIncluded(feature, entry))
                            {
                                // An included feature counts as licensed only if the whole license
                                // program also evaluates to true; every feature runs the same
                                // program.
                                return this.Evaluate();
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Lists strings from WMI. Every instance of the class named by UFB.B(19314) whose
        /// UFB.B(19381) property equals UFB.B(19400) adds its UFB.B(19409) property text, with
        /// UFB.B(19430) removed. CheckMachine compares 'M' entries against this list.
        /// </summary>
        public ArrayList TD()
        {
            ArrayList output = new ArrayList();

            ManagementClass managementClass = new ManagementClass(UFB.B(19314));
            ManagementObjectCollection collection = managementClass.GetInstances();
            foreach (ManagementObject item in collection)
            {
                if (item[UFB.B(19381)].ToString() == UFB.B(19400))
                {
                    output.Add(item[UFB.B(19409)].ToString().Replace(UFB.B(19430), ""));
                }
            }

            return output;
        }

        /// <summary>
        /// Builds a WMI object path around the expanded environment variable and returns the
        /// property text with leading zeros trimmed; for example "00A1B2" becomes "A1B2".
        /// CheckMachine compares 'H' entries with the result.
        /// </summary>
        private string GetSystemVolumeSerial()
        {

            string output = string.Empty;

            string systemDrive = Environment.ExpandEnvironmentVariables(UFB.B(19433));
            ManagementObject wmiHd = new ManagementObject(UFB.B(19460) + systemDrive + UFB.B(19499));
            output = wmiHd.Properties[UFB.B(19502)].Value.ToString();
            return output.TrimStart(new char[] { '0' });
        }


        /// <summary>
        /// Parses a version header and then the encoded body; decoding, hashing and rule parsing
        /// fill licenseHash, featureGroups and program. The result is true only when every stage
        /// succeeds.
        /// </summary>
        private bool ParseLicense(byte[] license, int position)
        {
            bool flag = false;
            if (this.ParseVersion(license, ref position))
            {
                flag = this.ParseBody(license, ref position);
            }
            return flag;
        }

        /// <summary>
        /// Accepts only a literal "2.0" followed by a '.' token. The text is split on '.', both
        /// parts must be non-empty, and LBB.G reads each part from versionBuffer as a number. A
        /// well-formed but different version and a malformed one each report NOT_LICENSED with
        /// their own message.
        /// </summary>
        private bool ParseVersion(byte[] license, ref int position)
        {
            bool flag = false;
            Token token = new Token();
            if (this.NextToken(license, ref position, token) && (token.Kind == (int)TokenKind.Literal))
            {
                int major = -1;
                int minor = -1;
                // Copies exactly versionBuffer.Length bytes. Token buffers are MaxTokenLength
                // bytes long, so the source is always large enough.
                Array.Copy((byte[])token.Value, 0, this.versionBuffer, 0, this.versionBuffer.Length);
                string version = LBB.E(this.versionBuffer);
                string[] parts = version.Split(new char[] { '.' });
                if ((parts.Length == 2) && (parts[0].Length > 0) && (parts[1].Length > 0))
                {
                    // Minor digits start one past the '.'; for "2.0" the major comes from offset
                    // 0, length 1, and the minor from offset 2, length 1.
                    major = LBB.G(this.versionBuffer, 0, parts[0].Length);
                    minor = LBB.G(this.versionBuffer, parts[0].Length + 1, parts[1].Length);
                    if ((major == 2) && (minor == 0))
                    {
                        // The '.' after the version literal ends the header and leaves position at
                        // the start of the encoded body.
                        if (this.NextToken(license, ref position, token) && (token.Kind == '.'))
                        {
                            flag = true;
                        }
                        return flag;
                    }
                    ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(0x46d7));
                    return flag;
                }
                ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(0x4714));
            }
            return flag;
        }

        /// <summary>
        /// Hashes the decoded text with JCB.B after overwriting the characters that follow the
        /// marker UFB.B(18255) with UFB.B(18278), so those characters do not affect the hash. For
        /// example, with the marker at 10, marker length 5 and replacement length 8, characters 0
        /// to 14 are kept, 15 to 22 are replaced and the rest are kept. Each hash byte is formatted
        /// with UFB.B(18343) and appended to licenseHash, which CheckLicenseHash later compares.
        /// </summary>
        private bool ComputeLicenseHash(byte[] license)
        {
            string text = LBB.E(StringLength(license, 0), license, 0);
            bool flag = false;
            int index = text.IndexOf(UFB.B(18255));
            if (index >= 0)
            {
                string masked = string.Concat(
                    text.Substring(0, index + UFB.B(18255).Length),
                    UFB.B(18278),
                    text.Substring(index + UFB.B(18255).Length + UFB.B(18278).Length, text.Length - (index + UFB.B(18255).Length + UFB.B(18278).Length)));
                byte[] data = LBB.A(masked);
                byte[] hash = JCB.B(data);
                string hex = string.Empty;
                foreach (byte value in hash)
                {
                    hex += string.Format(UFB.B(18343), value);
                }
                this.licenseHash = hex;
                flag = true;
            }
            else
            {
                // Without the marker no hash is made, and NOT_LICENSED is reported.
                ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18135));
            }
            return flag;
        }

        /// <summary>
        /// Decodes the text that starts at position and hashes it, then copies the zero-terminated
        /// plaintext over the key from position onward, so the tokenizer reads the decoded rules in
        /// place. Decoding yields about half as many bytes as it consumes, so the plaintext fits in
        /// the space the encoded text used.
        /// </summary>
        private bool ParseBody(byte[] license, ref int position)
        {
            bool flag = false;
            byte[] decoded = null;
            if (this.Decode(license, position, ref decoded))
            {
                if (this.ComputeLicenseHash(decoded))
                {
                    CopyString(license, position, decoded, 0);
                    flag = this.ParseRules(license, ref position);
                }
            }
            else
            {
                ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18356));
            }
            return flag;
        }

        /// <summary>
        /// The rules are a feature table followed by a boolean expression; the expression is parsed
        /// only when the table closed with ']'.
        /// </summary>
        private bool ParseRules(byte[] license, ref int position)
        {
            bool flag = false;
            if (this.ParseFeatureTable(license, ref position))
            {
                flag = this.ParseExpression(license, ref position);
            }
            return flag;
        }

        /// <summary>
        /// Parses '[' followed by entries of the form '{' platforms '}' '(' features ')', separated
        /// by ',' and closed by ']'. Every feature literal in an entry is added to each platform
        /// group named in its braces, so {"a","b"}("1","2") gives groups a and b features 1 and 2.
        /// Returns true only on reaching ']'.
        /// </summary>
        private bool ParseFeatureTable(byte[] license, ref int position)
        {
            Token token = new Token();
            bool done = false;
            bool failed = false;
            // Group indexes for the platforms named in the current entry, at most 50 of them.
            int[] groups = new int[50];
            int groupCount = 0;
            int index = 0;
            if (this.NextToken(license, ref position, token) && (token.Kind == '[') && this.NextToken(license, ref position, token))
            {
                // The token read before each pass must open an entry; any other token ends the
                // loop without reaching ']'.
                while (token.Kind == '{')
                {
                    groupCount = 0;
                    if (this.NextToken(license, ref position, token) && (token.Kind == (int)TokenKind.Literal))
                    {
                        groups[groupCount] = this.AddGroup(token);
                        groupCount++;
                        if (this.NextToken(license, ref position, token))
                        {
                            while (token.Kind == ',')
                            {
                                if (this.NextToken(license, ref position, token) && (token.Kind == (int)TokenKind.Literal))
                                {
                                    groups[groupCount] = this.AddGroup(token);
                                    groupCount++;
                                    if (!this.NextToken(license, ref position, token))
                                    {
                                        failed = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // After the platform list, the current token must be '}', and the next two
                    // must be '(' and a feature literal.
                    if (!failed && (token.Kind == '}') && this.NextToken(license, ref position, token) && (token.Kind == '('))
                    {
                        if (this.NextToken(license, ref position, token) && (token.Kind == (int)TokenKind.Literal))
                        {
                            index = 0;
                            do
                            {
                                this.AddToGroup(token, groups[index]);
                                index++;
                            } while (index < groupCount);
                            if (this.NextToken(license, ref position, token))
                            {
                                while (token.Kind == ',')
                                {
                                    if (this.NextToken(license, ref position, token) && (token.Kind == (int)TokenKind.Literal))
                                    {
                                        index = 0;
                                        do
                                        {
                                            this.AddToGroup(token, groups[index]);
                                            index++;
                                        } while (index < groupCount);
                                        if (!this.NextToken(license, ref position, token))
                                        {
                                            failed = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A closed entry is followed either by ',' and the next entry's '{', or by
                    // ']', which completes the table.
                    if (!failed && (token.Kind == ')'))
                    {
                        if (!this.NextToken(license, ref position, token))
                        {
                            continue;
                        }
                        if (token.Kind == ',')
                        {
                            if (this.NextToken(license, ref position, token))
                            {
                                continue;
                            }
                            failed = true;
                            break;
                        }
                        if (token.Kind == ']')
                        {
                            done = true;
                            break;
                        }
                        failed = true;
                        break;
                    }
                    failed = true;
                    break;
                }
            }
            return done;
        }

        /// <summary>
        /// Parses '{' term, then any number of ('|' or '&amp;') term, then '}', into postfix form.
        /// Each operator is emitted after its right-hand term, so operators apply left to right
        /// with no precedence: {A | B &amp; C} emits A B | C &amp;, that is (A | B) &amp; C.
        /// </summary>
        private bool ParseExpression(byte[] license, ref int position)
        {
            Token token = new Token();
            Token operation = new Token();
            bool flag = false;
            bool failed = false;
            if (this.NextToken(license, ref position, token) && (token.Kind == '{'))
            {
                if (this.ParseTerm(license, ref position, token))
                {
                    while ((token.Kind == '|') || (token.Kind == '&'))
                    {
                        // Saves the operator before ParseTerm overwrites token with its lookahead.
                        int kind = token.Kind;
                        if (!this.ParseTerm(license, ref position, token))
                        {
                            failed = true;
                            break;
                        }
                        operation.Kind = kind;
                        this.Emit(operation);
                    }
                    if (!failed && (token.Kind == '}'))
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads one argument whose kind lies between TokenKind.Integer and TokenKind.Literal,
        /// emits it, and reads the next token as lookahead for the caller's ',' or ')' test.
        /// </summary>
        private bool ParseArgument(byte[] license, ref int position, Token token)
        {
            bool flag = false;
            if (this.NextToken(license, ref position, token) && (token.Kind >= (int)TokenKind.Integer) && (token.Kind <= (int)TokenKind.Literal))
            {
                this.Emit(token);
                if (this.NextToken(license, ref position, token))
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Parses a call of the form ( name , arg , arg ... ) and emits its arguments, then an
        /// ArgumentCount token, then the name, which is the order Evaluate pops them in;
        /// (F,"x","y") emits "x" "y" 2 F. On success token holds the token after ')' for the caller
        /// to examine.
        /// </summary>
        private bool ParseTerm(byte[] license, ref int position, Token token)
        {
            bool flag = false;
            bool failed = false;
            int count = 0;
            Token countToken = new Token();
            Token function = null;
            if (this.NextToken(license, ref position, token))
            {
                if (token.Kind == '!')
                {
                    flag = this.ParseTerm(license, ref position, token);
                }
                else if ((token.Kind == '(') && this.NextToken(license, ref position, token))
                {
                    if (token.Kind == (int)TokenKind.Identifier)
                    {
                        // Copied because token is reused for the arguments that follow.
                        function = token.Copy();
                        if (this.NextToken(license, ref position, token))
                        {
                            while (token.Kind == ',')
                            {
                                if (!this.ParseArgument(license, ref position, token))
                                {
                                    failed = true;
                                    break;
                                }
                                count++;
                            }
                        }
                    }
                    if (!failed && (token.Kind == ')'))
                    {
                        if (this.NextToken(license, ref position, token))
                        {
                            flag = true;
                        }
                        // The count goes in just before the name so that Evaluate finds it on top
                        // of the stack when it reaches the name.
                        countToken.Kind = (int)TokenKind.ArgumentCount;
                        countToken.Value = count;
                        this.Emit(countToken);
                        this.Emit(function);
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Runs program on a stack of StackSize entries. Operands and argument counts are pushed;
        /// &amp; and | combine the top two Boolean entries; a name pops its count and that many
        /// arguments, calls the handler and pushes its Boolean result. For "x" 1 F "y" 1 G &amp;,
        /// F's result replaces x and 1, G's result replaces y and 1, and &amp; leaves F and G
        /// combined. A valid program leaves exactly one entry, which is the result.
        /// </summary>
        private bool Evaluate()
        {
            StackEntry[] stack = new StackEntry[StackSize];
            int depth = 0;
            int argumentCount = 0;
            byte[][] arguments = null;
            int index;
            LicenseFunction handler;
            bool customCheck = false;
            bool result = false;
            IEnumerator enumerator = this.program.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Token token = (Token)enumerator.Current;
                switch (token.Kind)
                {
                    case (int)TokenKind.Integer:
                    case (int)TokenKind.Real:
                    case (int)TokenKind.Date:
                    case (int)TokenKind.Literal:
                        if (depth < StackSize)
                        {
                            // Every operand kind is stored as Literal; handlers receive raw byte
                            // strings.
                            stack[depth].Kind = (int)TokenKind.Literal;
                            stack[depth++].Value = token.Value;
                        }
                        else
                        {
                            ImGearException.ThrowError(ImGearErrorCodes.INTERNAL_FAILURE, "", 0, 0);
                        }
                        break;
                    case (int)TokenKind.ArgumentCount:
                        if (depth < StackSize)
                        {
                            stack[depth].Kind = (int)TokenKind.ArgumentCount;
                            stack[depth++].Value = token.Value;
                        }
                        else
                        {
                            ImGearException.ThrowError(ImGearErrorCodes.INTERNAL_FAILURE, "", 0, 0);
                        }
                        break;
                    case '&':
                    case '|':
                        // Pops the right operand; the left one at depth - 1 receives the result,
                        // so the stack shrinks by one.
                        depth--;
                        if (depth >= 1)
                        {
                            if ((stack[depth - 1].Kind == (int)TokenKind.Boolean) && (stack[depth].Kind == (int)TokenKind.Boolean))
                            {
                                if (token.Kind == '|')
                                {
                                    stack[depth - 1].Value = (bool)stack[depth - 1].Value | (bool)stack[depth].Value;
                                }
                                else
                                {
                                    stack[depth - 1].Value = (bool)stack[depth - 1].Value & (bool)stack[depth].Value;
                                }
                            }
                            else
                            {
                                ImGearException.ThrowError(ImGearErrorCodes.INTERNAL_FAILURE, "", 0, 0);
                            }
                        }
                        else
                        {
                            ImGearException.ThrowError(ImGearErrorCodes.INTERNAL_FAILURE, "", 0, 0);
                        }
                        break;
                    case (int)TokenKind.Identifier:
                        // Names are acted on only when an argument count is on top, which
                        // ParseTerm arranges by emitting the count just before each name.
                        if (stack[depth - 1].Kind == (int)TokenKind.ArgumentCount)
                        {
                            depth--;
                            if (depth >= 0)
                            {
                                argumentCount = (int)stack[depth].Value;
                                arguments = new byte[argumentCount][];
                            }
                            else
                            {
                                ImGearException.ThrowError(ImGearErrorCodes.INTERNAL_FAILURE, "", 0, 0);
                            }
                            // Arguments lie below the count in call order, so argument i sits at
                            // depth - argumentCount + i. Each one is cloned, so a handler cannot
                            // alter the program's literals.
                            for (index = 0; index < argumentCount; index++)
                            {
                                if (depth - argumentCount + index >= 0)
                                {
                                    byte[] value = (byte[])stack[depth - argumentCount + index].Value;
                                    arguments[index] = (byte[])value.Clone();
                                }
                                else
                                {
                                    ImGearException.ThrowError(ImGearErrorCodes.INTERNAL_FAILURE, "", 0, 0);
                                }
                            }
                            // Drops the arguments; the result then takes the slot of the first
                            // argument.
                            depth -= argumentCount;
                            handler = null;
                            IEnumerator functionEnumerator = this.functions.GetEnumerator();
                            while (functionEnumerator.MoveNext())
                            {
                                FunctionEntry entry = (FunctionEntry)functionEnumerator.Current;
                                if (EqualStrings(entry.Name, 0, (byte[])token.Value, 0))
                                {
                                    handler = entry.Handler;
                                    break;
                                }
                            }
                            if (EqualPrefix((byte[])token.Value, 0, LBB.A(UFB.B(18431)), 0, 0))
                            {
                                customCheck = true;
                            }
                            // A name without a handler still counts as true when its first 3 bytes
                            // match UFB.B(18438); any other unknown name is an internal failure.
                            if (handler != null)
                            {
                                result = handler(arguments);
                            }
                            else if (EqualPrefix((byte[])token.Value, 0, LBB.A(UFB.B(18438)), 0, 3))
                            {
                                result = true;
                            }
                            else
                            {
                                ImGearException.ThrowError(ImGearErrorCodes.INTERNAL_FAILURE, "", 0, 0);
                            }
                            stack[depth].Kind = (int)TokenKind.Boolean;
                            stack[depth].Value = result;
                            depth++;
                        }
                        break;
                }
            }
            // A well-formed program leaves exactly one Boolean.
            if (depth == 1)
            {
                // With a custom license, a true result stands only if customCheck was set during
                // this run; otherwise it becomes false.
                if ((bool)stack[0].Value && !customCheck)
                {
                    if (this.HasCustomLicense)
                    {
                        stack[0].Value = false;
                    }
                }
                result = (bool)stack[0].Value;
            }
            else
            {
                ImGearException.ThrowError(ImGearErrorCodes.INTERNAL_FAILURE, "", 0, 0);
            }
            return result;
        }

        /// <summary>
        /// Decodes the zero-terminated string at offset into half = length / 2 - 1 plaintext bytes
        /// plus a terminator. The characters at 0, half and bufferLength - 4 are seeds; their
        /// positions in the UFB.B(18445) alphabet form a three-digit multiplier. Those slots are
        /// then refilled from the last three characters. DecodeSymbols turns character pairs into
        /// bytes, each byte is XORed with a GenerateSequence mask, and any result above 127 rejects
        /// the key.
        /// </summary>
        private bool Decode(byte[] source, int offset, ref byte[] output)
        {
            byte[] symbols;
            int length = StringLength(source, offset);
            // For example, a 40-character string gives half 19: 19 output bytes built from
            // characters 0 to 37.
            int half = length / 2 - 1;
            int index;
            byte[] seed = new byte[4];
            symbols = new byte[3 * length];
            int multiplier, start, increment;
            byte[] mask = new byte[3 * length];
            byte[] buffer = new byte[length + 1];
            buffer[0] = 0;
            CopyString(buffer, 0, source, offset);
            int bufferLength = StringLength(buffer, 0);
            seed[0] = buffer[0];
            seed[1] = buffer[half];
            seed[2] = buffer[bufferLength - 4];
            // The slots that held the seeds get back their real characters, which the last three
            // positions carried.
            buffer[0] = buffer[bufferLength - 3];
            buffer[half] = buffer[bufferLength - 2];
            buffer[bufferLength - 4] = buffer[bufferLength - 1];
            // Seeds at alphabet positions 1, 2 and 3 give multiplier 123, start 15129 and
            // increment 1860867.
            multiplier = UFB.B(18445).IndexOf((char)seed[0]) * 100 + UFB.B(18445).IndexOf((char)seed[1]) * 10 + UFB.B(18445).IndexOf((char)seed[2]);
            start = multiplier * multiplier;
            increment = start * multiplier;
            this.DecodeSymbols(symbols, half, multiplier, buffer);
            this.GenerateSequence(multiplier, start, increment, half, mask);
            output = new byte[half + 1];
            for (index = 0; index < half; index++)
            {
                // Only 7-bit plaintext is accepted; any byte above 127 fails the decode.
                output[index] = (byte)(symbols[index] ^ mask[index]);
                if (output[index] > 127)
                {
                    ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18356));
                    return false;
                }
            }
            output[index] = 0;
            return true;
        }

        /// <summary>
        /// Builds two 16-symbol tables from the alphabet UFB.B(18445). A 32-byte sequence, seeded
        /// from seed mixed with the alphabet's byte sum, picks symbols without replacement,
        /// alternately into lowSymbols and highSymbols. Each output byte comes from a pair of input
        /// characters: the first one's index in lowSymbols is the low nibble and the second one's
        /// index in highSymbols is the high nibble, so indexes 5 and 3 give 0x35. A character in
        /// neither table leaves its nibble 0, because output is cleared first.
        /// </summary>
        private void DecodeSymbols(byte[] output, int count, int seed, byte[] input)
        {
            int index, position, symbol, pick;
            byte[] alphabet = LBB.A(UFB.B(18445));
            int remaining = alphabet.Length;
            byte[] lowSymbols = new byte[16];
            byte[] highSymbols = new byte[16];
            byte[] sequence = new byte[SequenceLength];
            int multiplier, start, increment;
            byte[] pool = new byte[remaining + 1];
            int checksum = Checksum(alphabet);
            multiplier = seed ^ checksum;
            start = seed & checksum;
            increment = seed | checksum;
            CopyString(pool, 0, alphabet, 0);
            this.GenerateSequence(multiplier, start, increment, SequenceLength, sequence);
            for (index = 0; index < 16; index++)
            {
                // The chosen symbol is overwritten by the pool's last remaining one and the pool
                // shrinks, so no symbol is picked twice; the alphabet needs at least 32 characters
                // to keep the divisor above zero.
                pick = sequence[index] % remaining;
                lowSymbols[index] = pool[pick];
                pool[pick] = pool[--remaining];
                pick = sequence[16 + index] % remaining;
                highSymbols[index] = pool[pick];
                pool[pick] = pool[--remaining];
            }
            int lowCount = lowSymbols.Length;
            int highCount = highSymbols.Length;
            Array.Clear(output, 0, output.Length);
            index = 0;
            position = 0;
            while (index < count)
            {
                for (symbol = 0; symbol < lowCount; symbol++)
                {
                    if (lowSymbols[symbol] == input[position])
                    {
                        output[index] = (byte)symbol;
                        break;
                    }
                }
                for (symbol = 0; symbol < highCount; symbol++)
                {
                    if (highSymbols[symbol] == input[position + 1])
                    {
                        output[index] = (byte)(output[index] | symbol << 4);
                        break;
                    }
                }
                index++;
                position += 2;
            }
        }

        /// <summary>
        /// Linear congruential sequence: each step sets value to (multiplier * value + increment)
        /// mod 65535 and keeps its low byte. With multiplier 2, seed 3 and increment 1, the values
        /// are 7 and then 15, so the bytes are 7 and 15. The same inputs always give the same
        /// bytes, which is what lets Decode and DecodeSymbols rebuild their tables from the key.
        /// </summary>
        private void GenerateSequence(int multiplier, int seed, int increment, int count, byte[] output)
        {
            ushort value = (ushort)seed;
            for (int index = 0; index < count; index++)
            {
                value = (ushort)((multiplier * value + increment) % 65535);
                output[index] = (byte)(value % 256);
            }
        }

        /// <summary>
        /// Returns the index of the group whose platform equals the literal, appending a new group
        /// when none matches. A new group lands at the old count, which is the index the loop
        /// leaves, so both cases return the right index.
        /// </summary>
        private int AddGroup(Token token)
        {
            int index;
            int count = this.featureGroups.Count;
            for (index = 0; index < count; index++)
            {
                FeatureGroup existing = (FeatureGroup)this.featureGroups[index];
                if (EqualStrings(existing.Platform, 0, (byte[])token.Value, 0))
                {
                    break;
                }
            }
            if (index == count)
            {
                FeatureGroup created = new FeatureGroup();
                created.Features = new ArrayList();
                created.Features.Capacity = 10;
                created.Platform = (byte[])((byte[])token.Value).Clone();
                this.featureGroups.Add(created);
            }
            return index;
        }

        /// <summary>
        /// Appends a clone of the literal to the group at index.
        /// </summary>
        private void AddToGroup(Token token, int index)
        {
            byte[] feature = null;
            FeatureGroup group = (FeatureGroup)this.featureGroups[index];
            feature = (byte[])((byte[])token.Value).Clone();
            group.Features.Add(feature);
        }

        /// <summary>
        /// Stores a copy because the parser reuses its Token objects.
        /// </summary>
        private void Emit(Token token)
        {
            Token copy = token.Copy();
            this.program.Add(copy);
        }

        /// <summary>
        /// Reads one token at position. A zero byte is end of input and returns false. Digits and
        /// signs start a number, letters an identifier and '"' a string. Any other byte is accepted
        /// only when it appears in UFB.B(18570), and then the byte itself becomes the kind.
        /// </summary>
        private bool NextToken(byte[] source, ref int position, Token token)
        {
            byte value;
            bool flag = false;
            value = this.NextByte(source, ref position);
            if (value == 0)
            {
                return false;
            }
            if (this.IsDigit(value) || (value == '-') || (value == '+'))
            {
                flag = this.ReadNumber(source, ref position, token, value);
            }
            else if (this.IsLetter(value))
            {
                flag = this.ReadIdentifier(source, ref position, token, value);
            }
            else if (value == '"')
            {
                flag = this.ReadString(source, ref position, token, value);
            }
            else
            {
                string operators = UFB.B(18570);
                if (this.ContainsChar(operators, value))
                {
                    token.Kind = value;
                    flag = true;
                }
            }
            return flag;
        }

        private bool ResetPosition(ref int position)
        {
            position = 0;
            return true;
        }

        /// <summary>
        /// Drops everything derived from the previous key, along with all queued and licensed
        /// features; licenseChecksum and licenseValid keep their values.
        /// </summary>
        private void Reset()
        {
            this.program.Clear();
            this.featureGroups.Clear();
            this.licensedFeatures.Clear();
            this.pendingFeatures.Clear();
            this.NB = null;
        }

        /// <summary>
        /// Reads a number-like literal starting with first, which is a digit, '-' or '+'. The
        /// accepted shapes are: digits with an optional '.' fraction; a date dd/dd/dddd whose first
        /// part is exactly two characters; 'x' followed by hex digits; 'M' or 'H' followed by
        /// digits. Each produces a Literal holding the zero-terminated text, and position steps
        /// back one to return the byte that ended it. When the shape fails, text stays all zeros.
        /// </summary>
        private bool ReadNumber(byte[] source, ref int position, Token token, byte first)
        {
            bool flag = false;
            byte value;
            byte[] buffer = new byte[MaxTokenLength];
            int length = 0;
            token.Kind = (int)TokenKind.Literal;
            byte[] text = new byte[MaxTokenLength];
            buffer[length++] = first;
            value = this.NextByte(source, ref position);
            // Stops at 254 characters so that the terminator still fits in the 255-byte buffer.
            while ((value > 0) && this.IsDigit(value) && (length < 254))
            {
                buffer[length++] = value;
                value = this.NextByte(source, ref position);
            }
            if (value == '.')
            {
                buffer[length++] = value;
                value = this.NextByte(source, ref position);
                while ((value > 0) && this.IsDigit(value) && (length < 254))
                {
                    buffer[length++] = value;
                    value = this.NextByte(source, ref position);
                }
                // A fraction must be followed by some non-digit byte; at end of input the number
                // fails.
                if ((value > 0) && !this.IsDigit(value) && (length < MaxTokenLength))
                {
                    buffer[length] = 0;
                    Array.Copy(buffer, 0, text, 0, length + 1);
                    position = position - 1;
                    flag = true;
                }
            }
            else if ((value == '/') && (length == 2))
            {
                // The date shape needs exactly two characters before the first '/', as in
                // "12/31/2020", and exactly four digits after the second '/'.
                buffer[length++] = value;
                value = this.NextByte(source, ref position);
                if ((value > 0) && this.IsDigit(value))
                {
                    buffer[length++] = value;
                    value = this.NextByte(source, ref position);
                }
                if ((value > 0) && this.IsDigit(value))
                {
                    buffer[length++] = value;
                    value = this.NextByte(source, ref position);
                    if (value == '/')
                    {
                        int digits = 0;
                        buffer[length++] = value;
                        value = this.NextByte(source, ref position);
                        while ((value > 0) && this.IsDigit(value) && (digits < 4))
                        {
                            buffer[length++] = value;
                            value = this.NextByte(source, ref position);
                            digits++;
                        }
                        // Fewer than four year digits fail the date.
                        if (digits == 4)
                        {
                            buffer[length] = 0;
                            Array.Copy(buffer, 0, text, 0, length + 1);
                            position = position - 1;
                            flag = true;
                        }
                    }
                }
            }
            else if (value == 'x')
            {
                // Hex shape, such as "0x1F": after the leading character, 'x' and hex digits of
                // either case.
                buffer[length++] = value;
                value = this.NextByte(source, ref position);
                while ((value > 0) && (this.IsDigit(value) || ((value >= 'a') && (value <= 'f')) || ((value >= 'A') && (value <= 'F'))) && (length < 254))
                {
                    buffer[length++] = value;
                    value = this.NextByte(source, ref position);
                }
                if (length < MaxTokenLength)
                {
                    buffer[length] = 0;
                    Array.Copy(buffer, 0, text, 0, length + 1);
                    position = position - 1;
                    flag = true;
                }
            }
            else if ((value == 'M') || (value == 'H'))
            {
                // An 'M' or 'H' after the leading digits starts a digit run in the same literal,
                // such as "5M123".
                buffer[length++] = value;
                value = this.NextByte(source, ref position);
                while ((value > 0) && this.IsDigit(value) && (length < 254))
                {
                    buffer[length++] = value;
                    value = this.NextByte(source, ref position);
                }
                if (length < MaxTokenLength)
                {
                    buffer[length] = 0;
                    Array.Copy(buffer, 0, text, 0, length + 1);
                    position = position - 1;
                    flag = true;
                }
            }
            else if (value > 0)
            {
                // Plain integer: "12," gives "12" and leaves ',' for the next read; a number at
                // end of input fails.
                if (!this.IsDigit(value) && (length < MaxTokenLength))
                {
                    buffer[length] = 0;
                    Array.Copy(buffer, 0, text, 0, length + 1);
                    position = position - 1;
                    flag = true;
                }
            }
            token.Value = text;
            return flag;
        }

        /// <summary>
        /// Reads letters, digits and '_' after first into a zero-terminated Identifier of at most
        /// 254 characters. It fails at end of input, so some other byte must follow the identifier;
        /// that byte is given back.
        /// </summary>
        private bool ReadIdentifier(byte[] source, ref int position, Token token, byte first)
        {
            int length = 0;
            bool flag = false;
            byte value;
            byte[] buffer = new byte[MaxTokenLength];
            token.Kind = (int)TokenKind.Identifier;
            buffer[length] = first;
            value = this.NextByte(source, ref position);
            if (value == 0)
            {
                return false;
            }
            while ((value > 0) && (this.IsDigit(value) || this.IsLetter(value) || (value == '_')) && (length < 254))
            {
                buffer[++length] = value;
                value = this.NextByte(source, ref position);
            }
            if ((value > 0) && (length < 254) && !this.IsDigit(value) && !this.IsLetter(value))
            {
                buffer[++length] = 0;
                position = position - 1;
                flag = true;
            }
            token.Value = buffer;
            return flag;
        }

        /// <summary>
        /// Reads up to the closing '"', with no escapes, keeping at most 254 bytes plus a
        /// terminator and dropping the quotes; a missing closing quote fails.
        /// </summary>
        private bool ReadString(byte[] source, ref int position, Token token, byte first)
        {
            int length = 0;
            bool flag = false;
            byte value = this.NextByte(source, ref position);
            token.Kind = (int)TokenKind.Literal;
            byte[] buffer = new byte[MaxTokenLength];
            while ((value != 0) && (value != '"') && (length < 254))
            {
                buffer[length++] = value;
                value = this.NextByte(source, ref position);
            }
            if (value == '"')
            {
                buffer[length++] = 0;
                flag = true;
            }
            else
            {
                flag = false;
            }
            token.Value = buffer;
            return flag;
        }

        /// <summary>
        /// Advances only past nonzero bytes, so once the terminator is reached every later call
        /// returns 0 at the same position.
        /// </summary>
        private byte NextByte(byte[] source, ref int position)
        {
            byte value = source[position];
            if (value != 0)
            {
                position = position + 1;
            }
            return value;
        }

        private bool IsDigit(byte value)
        {
            return (value >= '0') && (value <= '9');
        }

        private bool IsLetter(byte value)
        {
            return ((value >= 'a') && (value <= 'z')) || ((value >= 'A') && (value <= 'Z'));
        }

        private bool ContainsChar(string text, byte value)
        {
            foreach (char character in text.ToCharArray())
            {
                if (character == value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies bytes up to and including the first zero, limited by the space left in both
        /// arrays; with no zero in that range it copies that many bytes and writes no terminator.
        /// </summary>
        private static void CopyString(byte[] target, int targetOffset, byte[] source, int sourceOffset)
        {
            int count = Math.Min(source.Length - sourceOffset, target.Length - targetOffset);
            int sourceIndex = sourceOffset;
            int targetIndex = targetOffset;
            for (int index = 0; index < count; index++, sourceIndex++, targetIndex++)
            {
                target[targetIndex] = source[sourceIndex];
                if (target[targetIndex] == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Compares two zero-terminated byte strings. Their lengths up to the terminator must
        /// match, and then every byte within the shorter remaining array must match too, including
        /// the terminator and anything after it. {1,2,0} and {1,2} are equal, since only two bytes
        /// are compared.
        /// </summary>
        private static bool EqualStrings(byte[] first, int firstOffset, byte[] second, int secondOffset)
        {
            int index = 0;
            int firstIndex = firstOffset;
            int secondIndex = secondOffset;
            if (StringLength(first, firstOffset) != StringLength(second, secondOffset))
            {
                return false;
            }
            int count = Math.Min(first.Length - firstOffset, second.Length - secondOffset);
            while (index < count)
            {
                if (first[firstIndex] != second[secondIndex])
                {
                    break;
                }
                index++;
                firstIndex++;
                secondIndex++;
            }
            return index == count;
        }

        /// <summary>
        /// True when the first maxCount bytes, or fewer if an array ends first, are equal; zero
        /// bytes get no special treatment.
        /// </summary>
        private static bool EqualPrefix(byte[] first, int firstOffset, byte[] second, int secondOffset, int maxCount)
        {
            int index = 0;
            int firstIndex = firstOffset;
            int secondIndex = secondOffset;
            int count = Math.Min(Math.Min(first.Length - firstOffset, second.Length - secondOffset), maxCount);
            for (; index < count; index++, firstIndex++, secondIndex++)
            {
                if (first[firstIndex] != second[secondIndex])
                {
                    break;
                }
            }
            return index == count;
        }

        /// <summary>
        /// Counts bytes from offset to the first zero, or to the array end when there is none;
        /// {0x31,0x32,0} gives 2.
        /// </summary>
        private static int StringLength(byte[] data, int offset)
        {
            int end = data.Length;
            int length = 0;
            for (int index = offset; index < end; index++, length++)
            {
                if (data[index] == 0)
                {
                    break;
                }
            }
            return length;
        }

        /// <summary>
        /// Sum of the bytes before the terminator; DecodeSymbols mixes it with its seed.
        /// </summary>
        private static int Checksum(byte[] data)
        {
            int sum = 0;
            int length = StringLength(data, 0);
            for (int index = 0; index < length; index++)
            {
                sum += data[index];
            }
            return sum;
        }

        /// <summary>
        /// Needs at least two arguments, the first beginning with ProductCode. The second one's
        /// first character, read through LBB.G, becomes licenseType, which RB exposes and
        /// CheckDeployment consults.
        /// </summary>
        private bool CheckLicenseType(byte[][] args)
        {
            char code = this.ProductCode;
            if ((args.Length >= 2) && (args[0] != null) && (args[0][0] == code) && (args[1] != null))
            {
                this.licenseType = (MBB)LBB.G(args[1], 0, 1);
                return true;
            }
            ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18593));
            return false;
        }

        /// <summary>
        /// Keeps a copy of the first argument in licenseData.
        /// </summary>
        private bool StoreLicenseeData(byte[][] args)
        {
            if ((args.Length >= 1) && (args[0] != null))
            {
                this.licenseData = (byte[])args[0].Clone();
                return true;
            }
            ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18684));
            return false;
        }

        /// <summary>
        /// Checks that majorVersion.minorVersion lies within args[0] to args[1], splitting each
        /// bound on the characters of UFB.B(2676). A missing minor means 0 for the lower bound and
        /// int.MaxValue for the upper, so "1.5" to "3" accepts 2.0 and 3.7 but not 1.4.
        /// </summary>
        private bool CheckVersionRange(byte[][] args)
        {
            if (args.Length >= 2)
            {
                char[] separators = UFB.B(2676).ToCharArray();
                string[] from = LBB.E(args[0].Length, args[0], 0).Split(separators);
                string[] to = LBB.E(args[1].Length, args[1], 0).Split(separators);
                int fromMajor = int.Parse(from[0]);
                int fromMinor = from.Length > 1 ? int.Parse(from[1]) : 0;
                int toMajor = int.Parse(to[0]);
                int toMinor = to.Length > 1 ? int.Parse(to[1]) : int.MaxValue;
                bool inRange = (fromMajor < this.majorVersion) || ((fromMajor == this.majorVersion) && (fromMinor <= this.minorVersion));
                if (inRange)
                {
                    inRange = (toMajor > this.majorVersion) || ((toMajor == this.majorVersion) && (toMinor >= this.minorVersion));
                }
                if (inRange)
                {
                    return true;
                }
                ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18751));
            }
            ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18684));
            return false;
        }

        private bool CheckExpiration(byte[][] args)
        {
            if (args.Length >= 1)
            {
                // The first argument must be at least 10 characters long. The numbers LBB.G reads
                // at offset 6 (4 long) and at offsets 3 and 0 (2 long each) become the expiry's
                // year, month and day, and the expiry must be later than the local time.
                int length = StringLength(args[0], 0);
                if (length >= 10)
                {
                    int hour = 0;
                    TimeZone zone = TimeZone.CurrentTimeZone;
                    // The expiry hour is the local UTC offset in whole hours, taken at a fixed
                    // date, plus 5, and never below 0: an offset of -8 gives hour 0 and an offset
                    // of +1 gives 6.
                    hour = zone.GetUtcOffset(new DateTime(1999, 1, 1)).Hours + 5;
                    if (hour < 0)
                    {
                        hour = 0;
                    }
                    DateTime expiration = new DateTime(LBB.G(args[0], 6, 4), LBB.G(args[0], 3, 2), LBB.G(args[0], 0, 2), hour, 0, 0);
                    if (expiration > DateTime.Now)
                    {
                        return true;
                    }
                }
                ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18858));
            }
            ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18684));
            return false;
        }

        /// <summary>
        /// Looks for an evaluation period under a classes-root key. Value names are decoded with
        /// Decode and compared with the solution name, and the matching value's data is decoded
        /// into start and end dates. The check passes only while the current time lies strictly
        /// between them and start plus the number in the first argument's first two characters
        /// equals end exactly, so 30 requires an end 30 days after start. If no entry matches, it
        /// returns false.
        /// </summary>
        private bool CheckEvaluation(byte[][] args)
        {
            if ((args.Length == 0) || (args[0].Length < 2))
            {
                return false;
            }
            RegistryKey key;
            object value;
            RegistryHelper.OpenValue(Registry.ClassesRoot, UFB.B(19118), string.Empty, typeof(string), out value, out key);
            if (key != null)
            {
                foreach (string name in key.GetValueNames())
                {
                    byte[] encodedName = LBB.A(name);
                    byte[] decodedName = null;
                    if (this.Decode(encodedName, 0, ref decodedName) && EqualStrings(decodedName, 0, LBB.A(this.solutionName), 0))
                    {
                        string data = key.GetValue(name).ToString();
                        byte[] encodedData = LBB.A(data);
                        byte[] decodedData = null;
                        if (this.Decode(encodedData, 0, ref decodedData) && (decodedData.Length > 16))
                        {
                            // The start's month, day and year come from offsets 0, 2 and 4 of the
                            // decoded data, and the end's from offsets 9, 11 and 13.
                            DateTime start = new DateTime(LBB.G(decodedData, 4, 4), LBB.G(decodedData, 0, 2), LBB.G(decodedData, 2, 2), 0, 0, 0);
                            DateTime end = new DateTime(LBB.G(decodedData, 13, 4), LBB.G(decodedData, 9, 2), LBB.G(decodedData, 11, 2), 0, 0, 0);
                            if ((DateTime.Now > start) && (DateTime.Now < end))
                            {
                                int days = LBB.G(args[0], 0, 2);
                                if (start.AddDays(days) == end)
                                {
                                    return true;
                                }
                            }
                            ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(19207));
                        }
                    }
                }
            }
            return false;
        }

        private bool CheckUnsupported1(byte[][] args)
        {
            return false;
        }

        private bool CheckUnsupported2(byte[][] args)
        {
            return false;
        }

        private bool CheckUnsupported3(byte[][] args)
        {
            return false;
        }

        private bool CheckUnsupported4(byte[][] args)
        {
            return false;
        }

        /// <summary>
        /// Each argument is a platform prefix (product, runtime or generic), then 'H' or 'M', then
        /// an id with UFB.B(2673) removed and trailing null characters trimmed. 'H' ids are
        /// compared with GetSystemVolumeSerial and 'M' ids with each string from TD, and the first
        /// match passes. Arguments without a known prefix are skipped.
        /// </summary>
        private bool CheckMachine(byte[][] args)
        {
            for (int index = 0; index < args.Length; index++)
            {
                string text = LBB.E(args[index].Length, args[index], 0);
                string product = LBB.E(this.ProductPlatform.Length, this.ProductPlatform, 0);
                string runtime = LBB.E(this.RuntimePlatform.Length, this.RuntimePlatform, 0);
                string generic = LBB.E(this.genericPlatform.Length, this.genericPlatform, 0);
                int prefix = 0;
                if (text.StartsWith(product))
                {
                    prefix = product.Length;
                }
                else if (text.StartsWith(runtime))
                {
                    prefix = runtime.Length;
                }
                else if (text.StartsWith(generic))
                {
                    prefix = generic.Length;
                }
                if (prefix > 0)
                {
                    if (text[prefix] == 'H')
                    {
                        text = text.Substring(prefix + 1);
                        text = text.Replace(UFB.B(2673), "");
                        if (text.TrimEnd(new char[1]) == this.GetSystemVolumeSerial())
                        {
                            return true;
                        }
                    }
                    else if (text[prefix] == 'M')
                    {
                        text = text.Substring(prefix + 1);
                        text = text.Replace(UFB.B(2673), "");
                        ArrayList serials = this.TD();
                        IEnumerator enumerator = serials.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            string serial = (string)enumerator.Current;
                            if (text.TrimEnd(new char[1]) == serial)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // Reached when no argument matched.
            ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(19539));
            return true;
        }

        /// <summary>
        /// Needs exactly four arguments. When licenseType is MBB.C, each argument, read as a number
        /// by LBB.H over its terminated length, must equal the matching id set by UB; any other
        /// license type passes.
        /// </summary>
        private bool CheckDeployment(byte[][] args)
        {
            if (args.Length == 4)
            {
                if (this.licenseType == MBB.C)
                {
                    if ((this.deploymentId1 == LBB.H(args[0], 0, StringLength(args[0], 0)))
                        && (this.deploymentId2 == LBB.H(args[1], 0, StringLength(args[1], 0)))
                        && (this.deploymentId3 == LBB.H(args[2], 0, StringLength(args[2], 0)))
                        && (this.deploymentId4 == LBB.H(args[3], 0, StringLength(args[3], 0))))
                    {
                        return true;
                    }
                    ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(19664));
                }
                else
                {
                    return true;
                }
            }
            ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18684));
            return false;
        }

        private bool CheckUnsupported5(byte[][] args)
        {
            return false;
        }

        /// <summary>
        /// A leading '1' in the first argument means the license expects a custom key string. The
        /// check passes only when that agrees with HasCustomLicense, and each kind of disagreement
        /// reports its own message.
        /// </summary>
        private bool CheckCustomLicense(byte[][] args)
        {
            bool custom = false;
            if (args.Length != 0)
            {
                custom = args[0][0] == '1';
                if (custom == this.HasCustomLicense)
                {
                    return true;
                }
            }
            if (custom)
            {
                ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(19741));
            }
            else
            {
                ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(19871));
            }
            return false;
        }

        /// <summary>
        /// Passes when the first argument equals the bytes of solutionName; a mismatch and a
        /// missing argument report different messages.
        /// </summary>
        private bool CheckSolutionName(byte[][] args)
        {
            if ((args.Length != 0) && (args[0] != null))
            {
                if (EqualStrings(LBB.A(this.solutionName), 0, args[0], 0))
                {
                    return true;
                }
                ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(20015));
            }
            ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18684));
            return false;
        }

        /// <summary>
        /// Returns true for any arguments.
        /// </summary>
        private bool Accept(byte[][] args)
        {
            return true;
        }

        /// <summary>
        /// Compares the first argument with the licenseHash made by ComputeLicenseHash, so it
        /// passes only when the decoded body hashed to exactly that text.
        /// </summary>
        private bool CheckLicenseHash(byte[][] args)
        {
            if ((args.Length != 0) && (args[0] != null) && (this.licenseHash != null) && EqualStrings(LBB.A(this.licenseHash), 0, args[0], 0))
            {
                return true;
            }
            ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18684));
            return false;
        }

        /// <summary>
        /// Creates NB when it is absent and hands it every argument through M; returns true, so it
        /// never fails the expression.
        /// </summary>
        private bool StoreAttributes(byte[][] args)
        {
            if (args.Length != 0)
            {
                if (this.NB == null)
                {
                    this.NB = new UCB();
                }
                this.NB.M(args);
            }
            return true;
        }

        /// <summary>
        /// Like StoreAttributes, but hands the first argument's text to NB.I.
        /// </summary>
        private bool StoreText(byte[][] args)
        {
            if (args.Length != 0)
            {
                if (this.NB == null)
                {
                    this.NB = new UCB();
                }
                this.NB.I(LBB.E(args[0]));
            }
            return true;
        }

        /// <summary>
        /// Evaluation stack slot: Kind is a TokenKind value, and Value holds a byte string, a count
        /// or a bool to match.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct StackEntry
        {
            public int Kind;
            public object Value;
        }

        /// <summary>
        /// Handler registration; Name holds the name's bytes so EqualStrings can compare it with
        /// identifiers.
        /// </summary>
        private class FunctionEntry
        {
            public byte[] Name;
            public LicenseFunction Handler;
            public FunctionEntry(string name, FCB.LicenseFunction handler)
            {
                this.Name = LBB.A(name);
                this.Handler = handler;
            }
        }

        /// <summary>
        /// Registry access: raw Advapi32 calls that read a value from a chosen registry view, and a
        /// RegistryKey walker that can create missing keys along a path.
        /// </summary>
        private class RegistryHelper
        {
            [DllImport("Advapi32.dll")]
            private static extern int RegOpenKeyEx(UIntPtr hKey, string subKey, uint options, int sam, out int phkResult);
            [DllImport("Advapi32.dll")]
            private static extern int RegCloseKey(int hKey);
            [DllImport("advapi32.dll")]
            public static extern int RegQueryValueEx(int hKey, string lpValueName, int lpReserved, ref uint lpType, StringBuilder lpData, ref uint lpcbData);

            /// <summary>
            /// Reads from the 64-bit registry view, whatever the process width.
            /// </summary>
            public static string ReadValue(UIntPtr hive, string path, string name)
            {
                return ReadValue(hive, path, RegistryAccess.Wow64Key64, name);
            }
            public static string ReadValue32(UIntPtr hive, string path, string name)
            {
                return ReadValue(hive, path, RegistryAccess.Wow64Key32, name);
            }
            /// <summary>
            /// Opens path with query access (1) plus the view flag, asks RegQueryValueEx for the
            /// size, then reads into a StringBuilder of that capacity. Returns null when the key
            /// cannot be opened or the value query fails, and closes the handle in finally whenever
            /// one was opened.
            /// </summary>
            public static string ReadValue(UIntPtr hive, string path, RegistryAccess view, string name)
            {
                int handle = 0;
                try
                {
                    int result = RegOpenKeyEx(hive, path, 0, 1 | (int)view, out handle);
                    if (result != 0)
                    {
                        return null;
                    }
                    uint type = 0;
                    uint size = 0;
                    StringBuilder buffer = null;
                    string value = null;
                    result = RegQueryValueEx(handle, name, 0, ref type, null, ref size);
                    if (result == 0)
                    {
                        buffer = new StringBuilder((int)size);
                        result = RegQueryValueEx(handle, name, 0, ref type, buffer, ref size);
                        value = buffer.ToString();
                    }
                    return value;
                }
                finally
                {
                    if (handle != 0)
                    {
                        RegCloseKey(handle);
                    }
                }
            }
            /// <summary>
            /// Reads under HKEY_LOCAL_MACHINE through the 64-bit view.
            /// </summary>
            public static string ReadLocalMachine(string path, string name)
            {
                return ReadValue(RegistryHive.LocalMachine, path, name);
            }
            /// <summary>
            /// Walks path from root one backslash-separated component at a time, creating
            /// components that do not exist: the first one directly, later ones by reopening the
            /// parent writable. At the last component it reads name and converts it to valueType;
            /// when no usable value results, that component is reopened writable and returned in
            /// key. On any exception the open keys are closed and NOT_LICENSED is reported with the
            /// exception message.
            /// </summary>
            public static void OpenValue(RegistryKey root, string path, string name, Type valueType, out object value, out RegistryKey key)
            {
                RegistryKey parentKey = null;
                RegistryKey currentKey = null;
                RegistryKey childKey = null;
                int index;
                string[] parts;
                bool creating = false;
                value = null;
                key = null;
                try
                {
                    parts = path.Split(new char[] { '\\' });
                    currentKey = root;
                    for (index = 0; index < parts.Length; index++)
                    {
                        if (creating)
                        {
                            childKey = currentKey.CreateSubKey(parts[index]);
                            if (childKey == null)
                            {
                                ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, string.Format(UFB.B(0x4662), path, name));
                            }
                            currentKey.Close();
                            currentKey = childKey;
                            childKey = null;
                        }
                        else
                        {
                            childKey = currentKey.OpenSubKey(parts[index]);
                            if (childKey == null)
                            {
                                if (index == 0)
                                {
                                    childKey = currentKey.CreateSubKey(parts[0]);
                                    if (childKey == null)
                                    {
                                        ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, string.Format(UFB.B(0x4662), path, name));
                                    }
                                    currentKey.Close();
                                    currentKey = childKey;
                                    childKey = null;
                                }
                                else
                                {
                                    currentKey.Close();
                                    currentKey = null;
                                    childKey = parentKey.OpenSubKey(parts[index - 1], true);
                                    if (childKey == null)
                                    {
                                        ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, string.Format(UFB.B(0x4662), path, name));
                                    }
                                    parentKey.Close();
                                    parentKey = null;
                                    currentKey = childKey.CreateSubKey(parts[index]);
                                    if (currentKey == null)
                                    {
                                        ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, string.Format(UFB.B(0x4662), path, name));
                                    }
                                    childKey.Close();
                                    childKey = null;
                                }
                                creating = true;
                            }
                            else if (index == (parts.Length - 1))
                            {
                                if (index != 0)
                                {
                                    parentKey.Close();
                                    parentKey = null;
                                }
                                value = childKey.GetValue(name);
                                if ((object)valueType == null)
                                {
                                    if (value == null)
                                    {
                                        value = "";
                                        currentKey.Close();
                                        childKey.Close();
                                    }
                                    else
                                    {
                                        value = null;
                                    }
                                }
                                if (value != null)
                                {
                                    try
                                    {
                                        if (valueType.Equals(typeof(long)))
                                        {
                                            value = long.Parse((string)value);
                                        }
                                        if (valueType.Equals(typeof(string)))
                                        {
                                            if ((string)value == "")
                                            {
                                                value = null;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        value = null;
                                    }
                                }
                                if (value != null)
                                {
                                    currentKey.Close();
                                    childKey.Close();
                                }
                                else
                                {
                                    childKey.Close();
                                    childKey = null;
                                    childKey = currentKey.OpenSubKey(parts[index], true);
                                    if (childKey == null)
                                    {
                                        ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, string.Format(UFB.B(0x4662), path, name));
                                    }
                                    currentKey.Close();
                                    currentKey = childKey;
                                }
                            }
                            else
                            {
                                // Moves one level down: the old parent is closed and the current
                                // key becomes the parent of the next component.
                                if (parentKey != null)
                                {
                                    parentKey.Close();
                                }
                                parentKey = currentKey;
                                currentKey = childKey;
                                childKey = null;
                            }
                        }
                    }
                    key = currentKey;
                }
                catch (Exception exception)
                {
                    if (parentKey != null)
                    {
                        parentKey.Close();
                    }
                    if (currentKey != null)
                    {
                        currentKey.Close();
                    }
                    if (childKey != null)
                    {
                        childKey.Close();
                    }
                    ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(0x43b1) + exception.Message);
                }
            }

            public static class RegistryHive
            {
                /// <summary>
                /// Predefined handle value of HKEY_LOCAL_MACHINE.
                /// </summary>
                public static UIntPtr LocalMachine = new UIntPtr(0x80000002);
            }

            /// <summary>
            /// Windows registry access masks; Wow64Key64 and Wow64Key32 select the 64-bit or 32-bit
            /// registry view.
            /// </summary>
            public enum RegistryAccess
            {
                QueryValue = 1,
                SetValue = 2,
                CreateSubKey = 4,
                EnumerateSubKeys = 8,
                Notify = 0x10,
                CreateLink = 0x20,
                Wow64Key32 = 0x200,
                Wow64Key64 = 0x100,
                Wow64Reserved = 0x300,
                Read = 0x20019,
                Write = 0x20006,
                Execute = 0x20019,
                AllAccess = 0xf003f
            }
        }

        /// <summary>
        /// A parsed token: Kind is a TokenKind value or a single operator byte; Value is a byte
        /// string for names and literals or an int for argument counts.
        /// </summary>
        private class Token : ICloneable
        {
            public int Kind;
            public object Value;

            object ICloneable.Clone()
            {
                return this.Copy();
            }
            /// <summary>
            /// Deep copy: byte values are cloned, so emitted program tokens stay independent of the
            /// parser's reused tokens; operator tokens carry no value.
            /// </summary>
            public FCB.Token Copy()
            {
                FCB.Token token = new FCB.Token();
                token.Kind = this.Kind;
                switch ((TokenKind)this.Kind)
                {
                    case TokenKind.Identifier:
                        token.Value = ((byte[])this.Value).Clone();
                        return token;

                    case TokenKind.ArgumentCount:
                        token.Value = (int)this.Value;
                        return token;

                    case TokenKind.Literal:
                        token.Value = ((byte[])this.Value).Clone();
                        return token;
                }
                return token;
            }
        }

        /// <summary>
        /// Standard CRC-32 with reflected polynomial 0xEDB88320 and initial and final XOR with all
        /// ones, so "123456789" gives 0xCBF43926. The table is built on first use.
        /// </summary>
        private class Crc32
        {
            public static uint[] Table;

            private static void BuildTable()
            {
                Table = new uint[0x100];
                for (int i = 0; i < 0x100; i++)
                {
                    uint value = (uint)i;
                    for (int j = 0; j < 8; j++)
                    {
                        if ((value & 1) != 0)
                        {
                            value = 0xedb88320 ^ (value >> 1);
                        }
                        else
                        {
                            value = value >> 1;
                        }
                    }
                    FCB.Crc32.Table[i] = value;
                }
            }
            public static uint Compute(byte[] data)
            {
                uint crc = uint.MaxValue;
                if (FCB.Crc32.Table == null)
                {
                    BuildTable();
                }
                for (uint i = 0; i < data.Length; i++)
                {
                    // Processes one byte: the table entry for the low byte of crc XOR data is
                    // combined with crc shifted right by 8.
                    crc = FCB.Crc32.Table[((int)crc ^ data[(int)i]) & 0xff] ^ (crc >> 8);
                }
                return (crc ^ uint.MaxValue);
            }
        }

        /// <summary>
        /// Features listed in the license for one platform name.
        /// </summary>
        private class FeatureGroup
        {
            public byte[] Platform;
            public ArrayList Features;
        }

        /// <summary>
        /// Kinds start at 257 so they never equal a single-byte operator kind such as '&amp;' or
        /// '('.
        /// </summary>
        private enum TokenKind
        {
            Identifier = 257,
            Integer = 258,
            ArgumentCount = 259,
            Real = 260,
            Date = 261,
            Literal = 262,
            End = 263,
            Boolean = 264
        }

        /// <summary>
        /// Handler signature: arguments as byte strings, with the result pushed by Evaluate as a
        /// Boolean.
        /// </summary>
        private delegate bool LicenseFunction(byte[][] args);

        /// <summary>
        /// 32 sequence bytes: 16 pick the low-nibble symbols and 16 the high-nibble ones.
        /// </summary>
        private const int SequenceLength = 0x20;
        private const string DefaultKey = "YOUR_LICENSE_KEY";
        private const string CertificatePrefix = "&(IN_cert,\"";
        private const string CompanyName = "Drarivan";
        private const int FormatMajor = 2;
        private const int FormatMinor = 0;
        /// <summary>
        /// Evaluation stack depth; pushing beyond it is an internal failure.
        /// </summary>
        private const int StackSize = 0x400;
        private const string RegistryPathFormat = "SOFTWARE\\DrariVan\\Licensing\\{0}";
        private const string LicenseKeyValueName = "LicenseKey";
        private const string KeyAlphabet = "QWERTYUIOPLKJHGFDSAZXCVBNMqwertyuioplkjhgfdsazxcvbnm1209356478";
        /// <summary>
        /// Platform accepted for every request by MatchesPlatform and as a prefix in CheckMachine.
        /// </summary>
        private byte[] genericPlatform = new byte[] { 50, 0x30, 0x30 };
        private byte[] platform32 = new byte[] { 0x34, 0x30 };
        private byte[] platform64 = new byte[] { 0x34, 0x31 };
        private byte[] platform42 = new byte[] { 0x34, 50 };
        private byte[] productPlatform = new byte[] { 0x34, 0x33 };
        private byte[] platform44 = new byte[] { 0x34, 0x34 };
        private MBB licenseType;
        private string solutionName;
        private string licenseHash;
        private char productId;
        private byte[] platformId;
        private int majorVersion;
        private int minorVersion;
        private uint deploymentId1;
        private uint deploymentId2;
        private uint deploymentId3;
        private uint deploymentId4;
        private string customLicense;
        /// <summary>
        /// Result of the latest parse; while it is false, CheckFeature returns false for every
        /// feature.
        /// </summary>
        private bool licenseValid;
        private byte[] licenseData;
        /// <summary>
        /// CRC-32 of the last key that parsed successfully; CheckFeature reparses whenever the
        /// key's CRC differs.
        /// </summary>
        private uint licenseChecksum;
        /// <summary>
        /// Created on demand by StoreAttributes and StoreText, and set to null by Reset and TB.
        /// </summary>
        internal UCB NB;
    }
}
