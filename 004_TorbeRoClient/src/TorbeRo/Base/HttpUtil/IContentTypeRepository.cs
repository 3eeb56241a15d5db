using System.Collections.Generic;

namespace TorbeRo.Base.HttpUtil
{
    public interface IContentTypeRepository
    {
        void BeginTransaction();

        IDictionary<string, string> List();

        void EndTransaction();
    }
}
