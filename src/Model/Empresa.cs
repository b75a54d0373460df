/*
 * Company entity read through DBModel.Empresa: an integer Código and Fantasia text.
 */
namespace AssistenteParaGeracaoDeEtiquetas.Model {
	public partial class Empresa {
		public int Código { get; set; }
		public string Fantasia { get; set; }
	}
}
