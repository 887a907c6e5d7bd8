/*
 * Remembers one window so it can be reopened later. SetPreviousWindow must be called before
 * OpenPreviousWindow.
 */
using Zalvevex.Common.GUI;
using UnityEngine;
using Zenject;

namespace Zalvevex.Gacha.Ui {
public class GachaUIService {
    private Window _window;

    public void OpenPreviousWindow() {
        _window.Open();
    }

    public void SetPreviousWindow(Window window) {
        _window = window;
    }
}
}
