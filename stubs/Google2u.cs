// Stand-in for the Google2u table generator's runtime interfaces, which the generated tables
// implement.
namespace Google2u
{
	public interface IGoogle2uDB { }

	public interface IGoogle2uRow { }
}
