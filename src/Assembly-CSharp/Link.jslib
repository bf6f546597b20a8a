// The WebGL build's JavaScript plug-in behind Link.cs ([DllImport("__Internal")]): openWindow(url)
// opens the address in a new browser window. It runs only in a browser build of the game.
mergeInto(LibraryManager.library, {
    openWindow: function (url) {
        window.open(UTF8ToString(url), "_blank");
    }
});
