// Stand-in for the "Kit" character sample that Hero.cs was written against (CharController,
// Alive, Fighter), and the namespaces of UI packages the scripts import and do not use
// (Kit, DoozyUI, Coffee.UIEffects).
using UnityEngine;

public class Alive : MonoBehaviour
{
	public bool IsDead;
}

public class Fighter : MonoBehaviour { }

public class CharController : MonoBehaviour
{
	public bool CommandIssued;
	public void Command_Attack(Alive target) { CommandIssued = true; }
}

namespace Kit { internal static class Namespace { } }
namespace DoozyUI { internal static class Namespace { } }
namespace Coffee.UIEffects { internal static class Namespace { } }
