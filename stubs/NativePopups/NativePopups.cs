// Stand-in for the native popup plugin: a popup shown is printed; the host answers it with AndroidMessage.Press / AndroidRateUsPopUp.Press.
using System;

public enum MessageState
{
    OK,
    RATED,
    REMIND,
    DECLINED
}

public class NativeMessage
{
    public NativeMessage(string title, string message, string ok)
    {
        Console.WriteLine("[NativePopup] message \"" + title + "\": " + message + " [" + ok + "]");
    }
}

public static class AndroidMessage
{
    public static event Action<MessageState> onMessagePopupComplete;

    public static void Press()
    {
        onMessagePopupComplete?.Invoke(MessageState.OK);
    }
}

public class NativeRateUS
{
    private readonly string _title;
    private readonly string _message;
    private readonly string _rate;
    private readonly string _later;
    private readonly string _decline;
    private string _androidLink;

    public NativeRateUS(string title, string message, string rate, string later, string decline)
    {
        _title = title;
        _message = message;
        _rate = rate;
        _later = later;
        _decline = decline;
    }

    /// <summary>
    /// This stub ignores the id, and InitRateUS prints only the Android link, while the plugin uses
    /// the id for the iOS store page.
    /// </summary>
    public void SetAppleId(string appleId)
    {
    }

    public void SetAndroidLink(string link)
    {
        _androidLink = link;
    }

    public void InitRateUS()
    {
        Console.WriteLine("[NativePopup] rate us \"" + _title + "\": " + _message + " [" + _rate + "] [" + _later + "] [" + _decline + "] " + _androidLink);
    }
}

public static class AndroidRateUsPopUp
{
    public static event Action<MessageState> onRateUSPopupComplete;

    public static void Press(MessageState state)
    {
        onRateUSPopupComplete?.Invoke(state);
    }
}
