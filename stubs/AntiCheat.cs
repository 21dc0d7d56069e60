// Replaces the anti-cheat package's namespace CodeStage.AntiCheat.ObscuredTypes: weaponhealths,
// weaponsrespawn and weapon07time..weapon11time import it and use nothing in it, so it stays empty.
namespace CodeStage.AntiCheat.ObscuredTypes { }
