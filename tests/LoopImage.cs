/*
 * Builds a throwaway ext4 filesystem for tests. The constructor creates a uniquely named temp
 * folder, fills an image file with zeros, formats it and loop-mounts it under the folder's mnt
 * subfolder, in that order, because each step needs the one before it. Every external step goes
 * through Sh, which fails loudly on a non-zero exit. Dispose reverses the setup.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>
    /// A small ext4 image, loop-mounted (as root) in a temporary folder, unmounted and deleted at
    /// the end. The free-space and disk wipes run only against such an image.
    /// </summary>
    sealed class LoopImage : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no dashes) keeps each image's folder apart. Field
        /// initializers run before the constructor, so Mount and Image can be built on Folder.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sde-" + Guid.NewGuid().ToString("N"));
        public readonly string Mount;
        public readonly string Image;

        public LoopImage(string label, int megabytes = 8)
        {
            Mount = Path.Combine(Folder, "mnt");
            Image = Path.Combine(Folder, "disk.img");
            Directory.CreateDirectory(Mount);
            Sh("dd", "if=/dev/zero of=" + Image + " bs=1M count=" + megabytes);
            // -m 0 reserves no blocks for root, and -q suppresses mkfs output.
            Sh("mkfs.ext4", "-q -m 0 -L " + label + " " + Image);
            Sh("mount", "-o loop " + Image + " " + Mount);
        }

        public DriveInfo Drive
        {
            // A new DriveInfo is built on every read of this property.
            get { return new DriveInfo(Mount); }
        }

        public static string Sh(string command, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(command, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process p = Process.Start(start))
            {
                // Stdout and then stderr are joined, so the exception message carries whatever the
                // tool printed.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException(command + " " + arguments + ": " + output);
                return output.Trim();
            }
        }

        public void Dispose()
        {
            // A failed unmount is swallowed so that the folder and image are still removed. Only
            // Sh's own exception is caught.
            try { Sh("umount", Mount); } catch (InvalidOperationException) { }
            Directory.Delete(Folder, true);
        }
    }
}
