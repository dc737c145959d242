using UnityEngine.UI;
using UnityEngine;

public class MenuTitleTextTranslator : MonoBehaviour
{
    public Text mainTitle;

    public Text subTitle;

    public Image titleImage;

    // Use this for initialization
    void Start()
    {
        this.mainTitle.text = StringTranslator.GetString(TextStrings.Title);
        this.subTitle.text = StringTranslator.GetString(TextStrings.SubTitle);

        // The image is shown only when the translated title is empty, and then stands in for the
        // text.
        this.titleImage.gameObject.SetActive(mainTitle.text == "");

    }

    // Update is called once per frame
    void Update()
    {

    }
}
