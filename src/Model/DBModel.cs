namespace AssistenteParaGeracaoDeEtiquetas.Model {
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;

	/// <summary>Database-first context: the model comes from Model.csdl, Model.ssdl and Model.msl.</summary>
	public partial class DBModel : DbContext {
		public DBModel() : base("name=DBModel") {
		}

		protected override void OnModelCreating(DbModelBuilder modelBuilder) => throw new UnintentionalCodeFirstException();

		public virtual DbSet<Empresa> Empresa { get; set; }
		public virtual DbSet<Produtos> Produtos { get; set; }
	}
}
