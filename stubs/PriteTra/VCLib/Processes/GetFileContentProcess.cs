// Stand-in for the platform (not in the repository): the process that reads a stored file's content (the
// client asks for it only when it opens the file).
using PriteTra.Expression;
using VCLib.Entities;

namespace VCLib.Processes
{
    public static class GetFileContentProcess
    {
        /// <summary>The file's stored content (null for a file not yet saved or without content).</summary>
        public static byte[] Run(FILE file)
        {
            if (file.IsNew)
                return file.Content.Value;
            var stored = (FILE)new PriteTra.Common.Apartment().GetInstance(file.Description.Name, file.PrimaryKey);
            stored.FetchAttributes = new PathsCollection();
            stored.FetchAttributes.Add(new Path(FILE.siaContent));
            stored.Fetch();
            return stored.Content.Value;
        }
    }
}
