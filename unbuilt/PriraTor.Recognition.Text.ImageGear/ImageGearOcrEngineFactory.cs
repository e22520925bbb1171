/*
 * Creates ImageGear recognition engines, each with its own freshly created temp directory. While
 * the engine is constructed, the process-wide temp and tmp environment variables point at that
 * directory, and they are restored afterwards. A lock serialises this swap, because concurrent
 * creations would overwrite each other's values. Any failure raises InitError before being
 * rethrown. The returned wrapper owns both the engine and the directory.
 */
using System;
using System.IO;
using PriraTor.IO;
using PriraTor.Toolkits.ImageGear;
using ImageGear.Core;
using ImageGear.Recognition;
using Microsoft.Extensions.Logging;

namespace PriraTor.Recognition.Text.ImageGear
{
    internal class ImageGearOcrEngineFactory : IImageGearOcrEngineFactory
    {
        public delegate void InitErrorDelegate(Exception exception);

        private readonly ILogger _logger;
        private readonly object _syncLock = new object();

        public ImageGearOcrEngineFactory(ILogger logger, string assembly_folder, string temp_folder_root)
        {
            _logger = logger;
            AssemblyFolder = assembly_folder;
            TempFolderRoot = temp_folder_root;
        }

        /// <summary>
        /// Raised with the exception whenever CreateInstance fails, including when the temp
        /// directory cannot be created. The exception is then rethrown.
        /// </summary>
        public event InitErrorDelegate InitError;
        public string AssemblyFolder { get; }
        public string TempFolderRoot { get; }

        public ImageGearOcrEngineWrapper CreateInstance()
        {
            try
            {
                string uniqueTempPath = GetUniqueTempPath();
                _logger.LogDebug("Creating temp directory '" + uniqueTempPath + "'");
                Directory.CreateDirectory(uniqueTempPath);
                return CreateInstanceWithTempPath(uniqueTempPath);
            }
            catch (Exception exception)
            {
                RaiseInitError(exception);
                throw;
            }
        }

        private void RaiseInitError(Exception exception)
        {
            InitError?.Invoke(exception);
        }

        private string GetUniqueTempPath()
        {
            return PathUtil.GenerateTempFolderPath(TempFolderRoot);
        }

        /// <summary>
        /// The lock covers the read, override and restore of temp and tmp, since environment
        /// variables are shared by the whole process. The finally block restores them even if
        /// construction throws, and restoring a null original removes the variable again.
        /// </summary>
        private ImageGearOcrEngineWrapper CreateInstanceWithTempPath(string unique_temp_path)
        {
            lock (_syncLock)
            {
                string originalTempPath = Environment.GetEnvironmentVariable("temp", EnvironmentVariableTarget.Process);
                string originalTmpPath = Environment.GetEnvironmentVariable("tmp", EnvironmentVariableTarget.Process);

                Environment.SetEnvironmentVariable("temp", unique_temp_path, EnvironmentVariableTarget.Process);
                Environment.SetEnvironmentVariable("tmp", unique_temp_path, EnvironmentVariableTarget.Process);

                try
                {
                    return new ImageGearOcrEngineWrapper(CreateImGearRecognition(), unique_temp_path);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("temp", originalTempPath, EnvironmentVariableTarget.Process);
                    Environment.SetEnvironmentVariable("tmp", originalTmpPath, EnvironmentVariableTarget.Process);
                }
            }
        }

        private ImGearRecognition CreateImGearRecognition()
        {
            try
            {
                // The license is unlocked before every construction, not once per factory.
                ImageGearLicense.Unlock();

                _logger.LogDebug("Creating ImGearRecognition instance. ResourcePath='" + AssemblyFolder + "'");

                return new ImGearRecognition(AssemblyFolder, false);
            }
            catch (ImGearException e)
            {
                // Engine exceptions carry an error code and two values, which are logged before
                // the exception is rethrown unchanged.
                _logger.LogError(string.Format("Create {0} instance failed. ErrorCode={1}, Value1={2}, Value2={3}", "ImGearRecognition", e.ErrorCode, e.Value1, e.Value2));
                _logger.LogError(e, e.ToString());
                throw;
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.ToString());
                throw;
            }
        }
    }
}
