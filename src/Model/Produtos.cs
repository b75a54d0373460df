/*
 * Product entity read through DBModel.Produtos, priced as decimal; Arquivo_Morto and Serviço are
 * nullable, unlike the two other flags.
 */
namespace AssistenteParaGeracaoDeEtiquetas.Model {
	public partial class Produtos {
		public string Código { get; set; }
		public string Descrição { get; set; }
		public string CodigoDeBarra { get; set; }
		public decimal Valor_Venda { get; set; }
		public bool IsCombustivel { get; set; }
		public bool IsSomenteDeUsoInterno { get; set; }
		public bool? Arquivo_Morto { get; set; }
		public bool? Serviço { get; set; }
	}
}
