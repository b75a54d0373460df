namespace AssistenteParaGeracaoDeEtiquetas.Model {
	using System.Configuration;
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;

	/// <summary>
	/// Database-first context: the model comes from Model.csdl, Model.ssdl and Model.msl. The
	/// connection string named DBModel is read from the exe's config file each time, as Mono's
	/// RefreshSection keeps the copy read when the first form opened.
	/// </summary>
	public partial class DBModel : DbContext {
		public DBModel() : base(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["DBModel"].ConnectionString) {
		}

		protected override void OnModelCreating(DbModelBuilder modelBuilder) => throw new UnintentionalCodeFirstException();

		public virtual DbSet<Empresa> Empresa { get; set; }
		public virtual DbSet<Produtos> Produtos { get; set; }
	}
}
