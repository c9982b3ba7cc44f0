using UnityEngine;
using UnityEngine.UI;

// Scene 3, the web: the GPU and CPU ads and the links to the e-shop, the e-mail, the events and home.
public static class WebScene
{
    public static void Build()
    {
        new GameObject("AllItems").AddComponent<AllItems>();
        Transform canvas = new GameObject("Canvas").transform;

        ADSscript ads = Ui.Add<ADSscript>("Ads", canvas);
        ads.prefabs = Parts.ItemPrefabs();
        ads.gpuAD = Banner("GPUAd", canvas);
        ads.cpuAD = Banner("CPUAd", canvas);
        ads.speed = 1000;
        ads.rmdgpu = new Sprite("rmdgpu");
        ads.rmdcpu = new Sprite("rmdcpu");
        ads.nvidia = new Sprite("nvidia");
        ads.kintelis = new Sprite("kintelis");
        ads.ai = new Sprite("ai");
        ads.nvidiaFont = new Font("nvidiaFont");
        ads.kintelFont = new Font("kintelFont");
        ads.rmdGpuFont = new Font("rmdGpuFont");
        ads.rmdCpuFont = new Font("rmdCpuFont");
        ads.aiGPUfont = new Font("aiGPUfont");

        Ui.Add<Exit>("Exit", canvas);
        Ui.Image("Home", canvas).gameObject.AddComponent<Button>();
    }

    // An ad: its picture, and a child Text for the model and slogan; it waits off screen on the right.
    static GameObject Banner(string name, Transform parent)
    {
        GameObject banner = Ui.Image(name, parent).gameObject;
        banner.transform.localPosition = new Vector3(2850, -404, 0);
        Ui.Text("Text", banner.transform);
        return banner;
    }
}
