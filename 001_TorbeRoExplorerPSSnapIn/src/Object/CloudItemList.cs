/*
 * Typed list of wrapped cloud items returned to the pipeline.
 */
using System.Collections.Generic;

namespace TorbeRo.Explorer.PSSnapIn.Object
{
    public class CloudItemList : List<CloudItem>
    {
    }
}
