// Stand-in for the outside library Clarity.BIM360Utils (turns BIM 360 folder and item ids into
// their URN form). Only the members that 002 BIM360ProjectLookupBase uses.
using System;
using Clarity.BIM360Utils.Models;

namespace Clarity.BIM360Utils
{
    public interface IValidateIds
    {
        string ValidateFolderId(string folderId, bool throwWhenEmpty);
        string ValidateModelUrn(string modelId, bool throwWhenEmpty);
    }

    public class IdtoUrnValidator : IValidateIds
    {
        readonly string _urnPrefix;

        public IdtoUrnValidator(BIM360ProjectLookup projectDetails)
        {
            _urnPrefix = projectDetails.Region == "US" ? "urn:adsk.wipprod:" : "urn:adsk.wipemea:";
        }

        public string ValidateFolderId(string folderId, bool throwWhenEmpty)
        {
            return toUrn(folderId, "fs.folder:", throwWhenEmpty);
        }

        public string ValidateModelUrn(string modelId, bool throwWhenEmpty)
        {
            return toUrn(modelId, "dm.lineage:", throwWhenEmpty);
        }

        private string toUrn(string id, string kind, bool throwWhenEmpty)
        {
            if (string.IsNullOrEmpty(id))
            {
                if (throwWhenEmpty)
                {
                    throw new ArgumentException("No BIM 360 id given.");
                }
                return id;
            }
            return id.StartsWith("urn:") ? id : _urnPrefix + kind + id;
        }
    }
}
