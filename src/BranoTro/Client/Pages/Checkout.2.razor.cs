namespace BranoTro.Client.Pages;

public partial class Checkout : CheckoutBase
{
}
