// single intent: enemy enums
public static class EnEnm {
    public enum ChTypes {
		NAT,
		COW,
		BSK,
		SCM,
	}
}
