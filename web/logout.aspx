<%@ Page Language="C#" AutoEventWireup="true" Inherits="logout" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>退出登录</title></head>
<body>
<p>正在退出... <a href="Default.aspx">返回首页</a></p>
</body>
</html>
