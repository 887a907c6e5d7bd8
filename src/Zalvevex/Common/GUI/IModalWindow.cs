namespace Zalvevex.Common.GUI
{
    // Marks ModalWindow; nothing is called through it.
    public interface IModalWindow
    {
    }
}
