using UnityEngine;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Unity calls Start once on this component before its first frame update, so ExamplesAPI runs
    /// only then.
    /// </summary>
    public class Examples : MonoBehaviour
    {
        // Start is called before the first frame update
        public void Start()
        {
            ExamplesAPI();
        }

        public void ExamplesAPI()
        {
        }
    }

}
