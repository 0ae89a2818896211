using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the dropdown from the inspector list and mirrors the chosen entry into a text box.
/// </summary>
public class keotha : MonoBehaviour
{
    public Dropdown dropdown;
    public List<string> items = new List<string>();

    public Text textbox;

    // Start is called before the first frame update
    void Start()
    {   //Khởi tạo lúc đầu/;

        // Reassigns the same component; the inspector reference must be set or this throws.
        dropdown = dropdown.GetComponent<Dropdown>();

        dropdown.options.Clear();

        foreach (var item in items)
        {
            dropdown.options.Add(new Dropdown.OptionData() { text = item }); //Biển lấy text trong dropdown
        }
        // Called once before the listener is added so the text box matches the initial selection.
        // With an empty items list, options is empty and index 0 throws.
        DropdownItemSelected(dropdown);
        dropdown.onValueChanged.AddListener(delegate {
            DropdownItemSelected(dropdown);
        });
    }

    private void DropdownItemSelected(Dropdown dropdown)
    {
        int index = dropdown.value; //lấy chỉ số mục đang được chọn.

        // value is assumed to lie within options, which holds while options only comes from items.
        textbox.text = dropdown.options [index].text; //Hiện ra kết quả trong ô text.
    }

    // Update is called once per frame
    void Update()
    {
    }
}
