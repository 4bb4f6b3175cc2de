// Unity's UI namespace, empty: the scripts only name it.
namespace UnityEngine.UI;
