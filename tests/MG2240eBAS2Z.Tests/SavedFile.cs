using System;
using System.IO;
using GarlaTia.cls;
using GarlaTia.mode;
using GeneralUI.cls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MG2240eBAS2Z.Tests
{
    /// <summary>
    /// A settings file in the temporary folder, saved from AllData as Settings > save does.
    /// </summary>
    public abstract class SavedFile : IDisposable
    {
        protected readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".Z4HDM");
        protected readonly AllData data = AllData.getInstance();

        public void Dispose()
        {
            File.Delete(file);
        }

        /// <summary>Saves AllData, then returns entry index of the file's list under key.</summary>
        protected string Saved(string key, int index = 0)
        {
            WriteAtlasFile.writeFile(file, 2);
            string value = "";
            ReadFileAtlas.getInstance().readDimeData<string>(ref value, key, file);
            return value.Split(',')[index];
        }
    }
}
