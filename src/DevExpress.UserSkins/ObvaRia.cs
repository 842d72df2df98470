/*
 * Exposes four fixed two-string arrays through read-only properties; the class holds no state.
 */
namespace DevExpress.UserSkins {
	public class ObvaRia {
		
		public ObvaRia() {
		}
		
		/// <summary>
		/// Each call returns a new array holding a name, then its lowercase form ending in a dot.
		/// </summary>
		public string[] SkinInfo1 { get { return new string[] { "RenteViaSkinV1", "renteviaskinv1." }; } }
		public string[] SkinInfo2 { get { return new string[] { "RenteViaFlatV1", "renteviaflatv1." }; } }
		public string[] SkinInfo3 { get { return new string[] { "RenteViaDarkButtons", "renteviadarkbuttons." }; } }
		public string[] SkinInfo4 { get { return new string[] { "RenteViaToolsSkin", "renteviatoolsskin." }; } }
	}
}
