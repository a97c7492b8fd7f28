// using prj_com; の名前空間 (中身は使われていない: 全部グローバルの型に解決する)
namespace prj_com
{
}
