// Replacement for TextMesh Pro's TextMeshPro component: it keeps its text.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : MonoBehaviour
    {
        public string text = "";
    }
}
