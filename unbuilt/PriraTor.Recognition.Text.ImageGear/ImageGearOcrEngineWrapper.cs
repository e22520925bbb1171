/*
 * Pairs an ImGearRecognition engine with the temp directory it was created under. Disposing the
 * wrapper disposes the engine and then deletes that directory recursively, and it does this only
 * on the first call.
 */
using System;
using System.IO;
using PriraTor.Toolkits.ImageGear;
using ImageGear.Core;
using ImageGear.Recognition;

namespace PriraTor.Recognition.Text.ImageGear
{
    internal class ImageGearOcrEngineWrapper : IDisposable
    {
        private readonly string _tempPath;
        private bool _isDisposed;

        public ImageGearOcrEngineWrapper(ImGearRecognition recognition, string temp_path)
        {
            Instance = recognition;
            _tempPath = temp_path;
        }

        public ImGearRecognition Instance { get; }

        private void CleanupTempPath()
        {
            if (!string.IsNullOrEmpty(_tempPath))
            {
                try
                {
                    // Deletion errors are swallowed so that Dispose never throws because of
                    // leftover files. The directory may then remain on disk.
                    Directory.Delete(_tempPath, true);
                }
                catch (Exception)
                {
                }
            }
        }

        private void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // The engine is disposed before the directory it was created under is deleted.
                    Instance.Dispose();
                    CleanupTempPath();
                }

                _isDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
