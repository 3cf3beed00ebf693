/*
 * Copies a file to a target path, replacing any existing target, in 512-byte blocks, and raises
 * the static OnProgressChanged event after each block with the percentage copied so far.
 */
using System.IO;


namespace Magnetic_Rotary_Encoder_GUI
{
    public static class CustomFileCopier
    {
        public static event ProgressChangeDelegate OnProgressChanged;

        public static void Copy(string Source, string Dest)
        {
            string sourcePath = Source;
           string targetPath = Dest;             
                byte[] buffer = new byte[512];
                if (File.Exists(targetPath))
                {
                    File.Delete(targetPath);
                }
                using (FileStream source = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
                {
                    long fileLength = source.Length;
                    // CreateNew throws if the target already exists, which is why any existing
                    // target is deleted first.
                    using (FileStream dest = new FileStream(targetPath, FileMode.CreateNew, FileAccess.Write))
                    {
                        long totalBytes = 0;
                        int currentBlockSize = 0;                        
                        
                            // Read returns 0 at the end and may return fewer than 512 bytes, so
                            // only currentBlockSize bytes are written; an empty source never
                            // enters the loop, so no progress is raised and no division by zero
                            // happens.
                            while ((currentBlockSize = source.Read(buffer, 0, buffer.Length)) > 0)
                            {                               

                                dest.Write(buffer, 0, currentBlockSize);

                                totalBytes += currentBlockSize;
                                // Counted with this block, so a 1024-byte file reports 50 and
                                // then 100.
                                double percentage = (double)(totalBytes * 100.0) / fileLength;
                                OnProgressChanged(percentage);
                            }
                            dest.Close();
                            source.Close();
                        
                    }
                }
            
        }
    }
}
