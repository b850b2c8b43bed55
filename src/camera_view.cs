using UnityEngine;

public class camera_view: MonoBehaviour {
    private WebCamTexture backCameraTexture;

    /// <summary>
    /// Streams the default device camera onto this object's material as the live backdrop.
    /// </summary>
    void Start()
    {
        // подключаем камеру
        backCameraTexture = new WebCamTexture();

        // получаем компонент Renderer для установки фонового изображения
        Renderer renderer = GetComponent<Renderer>();

        // устанавливаем текстуру из камеры на материал объекта Renderer
        renderer.material.mainTexture = backCameraTexture;

        // запускаем съемку с камеры
        backCameraTexture.Play();
    }

    void Update()
    {
        // Only the depth scale differs: 0.61 with ratio_phone, 0.85 otherwise.
        if (giroscope.ratio_phone == true)
        {
            transform.localScale = new Vector3(1.10f, 0.68f, 0.61f);
        }
        else
        {
            transform.localScale = new Vector3(1.10f, 0.68f, 0.85f);
        }
    }

    void OnDestroy()
    {
        // Releases the device camera when the view is gone.
        backCameraTexture.Stop();
    }
}
